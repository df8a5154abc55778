/*
 * Loads a Resources text asset and splits it on '\n' into the caller's array.
 */
using UnityEngine;

public class TextLoadPreview
{
	public TextLoadPreview ()
	{
	}
	
	public static void Load ( ref string[] file , string path )
	{
		TextAsset txtAsset = Resources.Load( path ) as TextAsset;
		
		file = txtAsset.text.Split( '\n' );

	}
}
