/*
 * EventArgs subclass holding a flag and a string, each stored unchanged by the constructor in a
 * matching private field.
 */
using System;

namespace Com.VC.Interfaces
{
    public class LoginEventArgs : EventArgs
    {
        public LoginEventArgs(bool p0, string p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        private bool p0;
        private string p1;
    }
}
