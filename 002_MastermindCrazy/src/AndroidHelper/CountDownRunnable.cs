/*
 * Implements a Java Runnable whose Run writes the text captured at construction into the captured
 * TextView.
 */
using Android.Widget;
using System;

namespace MastermindCrazy.AndroidHelper
{
    public class CountDownRunnable : Java.Lang.Object, Java.Lang.IRunnable
    {
        private TextView _tvTime;
        private string _text;

        public CountDownRunnable(TextView tvTime, string text)
        {
            _tvTime = tvTime;
            _text = text;
        }

        public void Run()
        {
            // The TextView is a UI view, so this should run on the UI thread, for example by
            // posting it.
            _tvTime.Text = _text;
        }
    }
}
