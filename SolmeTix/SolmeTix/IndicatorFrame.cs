namespace SolmeTix
{
    public class IndicatorFrame : Frame
    {
        public void ShowIndicator()
        {
            ShowAndEnable();
        }

        public void HideIndicator()
        {
            Hide();
        }
    }
}
