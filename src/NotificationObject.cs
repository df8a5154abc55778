/*
 * Wraps a comparable value and raises an event with the new value only when an assignment actually
 * changes it; Dispose, also run from the finalizer, drops all subscribers.
 */
using System;

public class NotificationObject<T>:IDisposable where T :IComparable
{

    public delegate void NotificationAction(T t);
    public event NotificationAction action=null;


	public NotificationObject(T t)
	{
        Value = t;
	}
    public NotificationObject() 
    { 
    }
    ~NotificationObject()
    {
        Dispose();
    }

    private T data = default(T);
    public T Value
    {
        get { return data; }
        set 
        {
            // A null old value counts as changed only when the new one is non-null; otherwise
            // CompareTo decides, so equal assignments raise nothing.
            if(data == null ? value != null : data.CompareTo(value) != 0)
            {
                data = value;
                Notice();
            }
        }
    }

    void Notice()
    {
        if (action != null)
            action(data);
    }

    //Disposeメソッドの定義
    public void Dispose()
    {
        action = null;
        //クラスを利用しなくなったらイベントをクリアする
    }

}
