/*
 * Backs the health-measures user-state screen: the constructor stores the given page view model as
 * ViewModel, and BuildLayoutId hands the BindableFragment base the layout resource id for this
 * screen.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using SolmeTix.Extended.Android;
using SolmeTix.Extended.Core;
using Com.Telerik.Widget.Chart.Visualization.CartesianChart;
using Com.Telerik.Widget.Primitives.Legend;

namespace Garviza.SaaS.Android.HealthMeasures
{
    public class UserStateFragment : BindableFragment
    {
        /// <summary>
        /// Chart and legend views are readable from outside but only this class can assign them.
        /// </summary>
        public RadCartesianChartView ChartLayout { get; private set; }
        public RadLegendView LegendView { get; private set; }

        public UserStateFragment(ExtendedPageVM frame)
        {
            this.ViewModel = frame;
        }

        protected override int BuildLayoutId()
        {
            return Resource.Layout.Layout_HealthMeasures_UserState;
        }
    }
}
