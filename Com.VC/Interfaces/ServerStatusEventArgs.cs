/*
 * EventArgs subclass holding a flag, a string and an integer, which the constructor stores
 * unchanged in private fields named like its parameters.
 */
using System;

namespace Com.VC.Interfaces
{
    public class ServerStatusEventArgs : EventArgs
    {
        public ServerStatusEventArgs(bool p0, string p1, int p2)
        {
            this.p0 = p0;
            this.p1 = p1;
            this.p2 = p2;
        }

        private bool p0;
        private string p1;
        private int p2;
    }
}
