namespace CDviewer
{
    using System;

    // Animaion Class
    public static class Animator
    {
        /// <summary> This class call callback function with counter 0 to frequency and interval millisecond.
        ///           Callback function has two argument (int counter and int frequency) and return counter is Frequency. If callback function return false then stop Timer.
        /// </summary>
        /// <param name="interval">Interval millisecond</param>
        /// <param name="frequency">frequency </param>
        /// <param name="callback">call back system.func<int,int,bool> int(frame counter),int(frequency),return bool is animation continue </param>
        public static void Animate (int interval, int frequency, Func<int, int, bool> callback)
        {
            // A WinForms timer raises Tick on the UI thread, so the callback can touch controls;
            // it needs a running message loop, and each timer stays alive until it stops.
            var timer = new System.Windows.Forms.Timer ();
            timer.Interval = interval;

            int frame = 0;

            timer.Tick += (object sender, EventArgs e) =>
            {
                // The callback runs once more after frame reaches frequency, so it sees 0 to
                // frequency inclusive, frequency + 1 calls in all.
                if (!callback (frame, frequency) || frame >= frequency)
                    timer.Stop ();
                frame++;
            };

            timer.Start ();
        }

        /// <summary> This class call callback function with counter 0 to frequency and 25 millisecond.
        ///           Callback function has two argument (int counter and int frequency) and return counter is Frequency. If callback function return false then stop Timer.
        /// </summary>
        /// <param name="duration">duration (0 to (Int32)millisecond)</param>
        /// <param name="callback"> System.Func (int (frame counter),int (freqency), bool (continue animation))</param>
        public static void Animate (int duration, Func<int, int, bool> callback)
        {

            // Anything under one 25 ms tick is raised to one tick, so frequency is at least 1.
            if (duration < 25)
                duration = 25;

            // Integer division drops the remainder: 1000 ms gives frequency 40, 1010 ms also gives
            // 40.
            Animate (25, duration / 25, callback);
        }
    }
}
