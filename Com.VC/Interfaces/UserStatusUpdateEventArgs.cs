/*
 * EventArgs subclass pairing a string with a TUserPresStatus value; the constructor stores both
 * unchanged in private fields named like its parameters.
 */
using Com.VC.Data.Enums;
using System;

namespace Com.VC.Interfaces
{
    public class UserStatusUpdateEventArgs : EventArgs
    {
        public UserStatusUpdateEventArgs(string p0, TUserPresStatus p1)
        {
            this.p0 = p0;
            this.p1 = p1;
        }

        private string p0;
        private TUserPresStatus p1;
    }
}
