// Stand-in for the Android dialog-and-toast plug-in: a toast is shown as a line on the console.
using System;

public class AndroidDialogAndToastBinding
{
    public static readonly AndroidDialogAndToastBinding instance = new AndroidDialogAndToastBinding();

    public void toastShort(string text)
    {
        Console.WriteLine("toast: " + text);
    }

    public void toastLong(string text)
    {
        Console.WriteLine("toast: " + text);
    }
}
