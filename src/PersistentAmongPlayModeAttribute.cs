/*
 * Marker attribute that can be applied only to fields and carries no data.
 */
using System;

[AttributeUsage(AttributeTargets.Field)]
public class PersistentAmongPlayModeAttribute : System.Attribute
{
}
