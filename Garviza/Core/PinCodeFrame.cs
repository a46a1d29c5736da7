/*
 * A bindable keypad frame for PIN entry. It holds the digits typed so far, the maximum length, ten
 * labelled digit buttons, and a command for removing a digit and one for biometrics. Both setters
 * raise a change notification only when the value actually changes. MaxLength rejects values that
 * are zero or below, and the constructor starts it at 4.
 */
using System;
using SolmeTix;

namespace Garviza.Core
{
    public class PinCodeFrame : Frame
    {
        #region Public properties
        #region PinCode
        private string _pinCode;
        /// <summary>
        /// The setter stores any string, including null, and does not compare its length with
        /// MaxLength.
        /// </summary>
        public string PinCode
        {
            get
            {
                return _pinCode;
            }
            set
            {
                // String equality compares by value, so assigning the same digits again raises no
                // notification.
                if (_pinCode == value)
                    return;

                _pinCode = value;
                FirePropertyChanged("PinCode");
            }
        }
        #endregion
        #region MaxLength
        private int _maxLength;
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                // The equality check runs before the range check. Before construction the field is
                // 0, so an early assignment of 0 would return quietly instead of throwing.
                if (_maxLength == value)
                    return;
                // For example, after construction a change from 4 to 0 throws an Exception, and a
                // change from 4 to 6 stores 6 and notifies.
                if (value <= 0)
                    throw new Exception("Max length can't be less or equal to 0");

                _maxLength = value;
                FirePropertyChanged("MaxLength");
            }
        }
        #endregion

        #region Button1
        /// <summary>
        /// Each digit button only carries its label here. Appending the digit to PinCode is left to
        /// whoever handles the button.
        /// </summary>
        public ButtonFrame Button1 { get; } = new ButtonFrame { Text = "1" };
        #endregion
        #region Button2
        public ButtonFrame Button2 { get; } = new ButtonFrame { Text = "2" };
        #endregion
        #region Button3
        public ButtonFrame Button3 { get; } = new ButtonFrame { Text = "3" };
        #endregion
        #region Button4
        public ButtonFrame Button4 { get; } = new ButtonFrame { Text = "4" };
        #endregion
        #region Button5
        public ButtonFrame Button5 { get; } = new ButtonFrame { Text = "5" };
        #endregion
        #region Button6
        public ButtonFrame Button6 { get; } = new ButtonFrame { Text = "6" };
        #endregion
        #region Button7
        public ButtonFrame Button7 { get; } = new ButtonFrame { Text = "7" };
        #endregion
        #region Button8
        public ButtonFrame Button8 { get; } = new ButtonFrame { Text = "8" };
        #endregion
        #region Button9
        public ButtonFrame Button9 { get; } = new ButtonFrame { Text = "9" };
        #endregion
        #region Button0
        public ButtonFrame Button0 { get; } = new ButtonFrame { Text = "0" };
        #endregion

        #region RemoveButton
        /// <summary>
        /// This is a CommandFrame rather than a ButtonFrame, so it carries no text label.
        /// </summary>
        public CommandFrame RemoveButton { get; } = new CommandFrame();
        #endregion

        #region BiometricCommand
        public CommandFrame BiometricCommand { get; } = new CommandFrame();
        #endregion
        #endregion

        #region Constructors
        public PinCodeFrame()
        {
            // The value goes through the setter, so it moves from the field default of 0 to 4 and
            // raises one MaxLength notification during construction.
            MaxLength = 4;
        }
        #endregion
    }
}
