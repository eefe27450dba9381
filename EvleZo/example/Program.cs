// Plays the phone's part: starts EvleZo's launcher activity on the stand-in device and hands its console to the user.
using System;

namespace EvleZo.Example
{
    public static class Program
    {
        public static void Main()
        {
            try { Android.Device.Start(typeof(SpashActivity).Assembly); }
            catch (Android.Device.Crash e) { Console.WriteLine("! " + e.Message + Environment.NewLine + e.InnerException); }
            Android.Device.Console(Console.In, Console.Out);
        }
    }
}
