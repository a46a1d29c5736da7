/*
 * EventArgs subclass holding two strings, which the constructor stores as given, nulls included,
 * in matching private fields.
 */
using System;

namespace Com.VC.Interfaces
{
    public class RejectEventArgs : EventArgs
    {
        public RejectEventArgs(string p0, string p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        private string p0;
        private string p1;
    }
}
