/*
 * Runs a load action behind a splash window that stays one extra second after loading, unless the
 * first argument is /nosplash.
 */
using System;
using System.Threading;

namespace Midarel.RCS
{
    public static class Splash
    {
        public static void Run(Action loadMethod)
        {
            bool canShowSplash = CanShowSplash();

            SplashWindow splash = null;
            if (canShowSplash)
            {
                splash = new SplashWindow();
                splash.ShowSplash(typeof(SplashWindow));
            }

            loadMethod();

            if (canShowSplash)
            {
                Thread.Sleep(1000);
                splash.CloseSplash();
            }
        }

        static bool CanShowSplash()
        {
            string[] args = Environment.GetCommandLineArgs();
            // args[0] is the program itself, and the match ignores case: "app /NOSPLASH" turns the
            // splash off, but "app x /nosplash" does not.
            if (args.Length > 1 && args[1].Equals("/nosplash", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            return true;
        }
    }
}
