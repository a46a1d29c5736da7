namespace SolmeTix
{
    public class IndicatorFrame : Frame
    {
        public IndicatorFrame()
        {
            Exists = false;
        }

        public void ShowIndicator()
        {
            ShowAndEnable();
        }

        public void HideIndicator()
        {
            Hide();
        }

        /// <summary>
        /// Withdraws one keyed request to show; the indicator hides when none is left.
        /// </summary>
        public override void Hide(string key)
        {
            _keys.Remove(key);
            Exists = _keys.Count > 0;
        }

        public override void ShowAndEnable(string key)
        {
            _keys.Add(key);
            ShowAndEnable();
        }
    }
}
