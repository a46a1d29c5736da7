namespace Garviza.SaaS.Android
{
    /// <summary>
    /// The resource ids this project uses: the app's values where the app has the resource, else
    /// the next free id of the resource's type (drawables take type 0x02, which the app leaves empty).
    /// </summary>
    public class Resource
    {
        public class Color
        {
            public const int main = 0x7f0c010f;
        }

        public class Drawable
        {
            public const int FilterIcon_fill = 0x7f020000;
            public const int FilterIcon_normal = 0x7f020001;
            public const int Messages = 0x7f020002;
            public const int groupmsg = 0x7f020003;
            public const int location = 0x7f020004;
            public const int trash = 0x7f020005;
        }

        public class Id
        {
            public const int LoadingIndicator = 0x7f0e0101;
            public const int Page_MedicalOrganizations_SegmentedGroup = 0x7f0e0161;
            public const int openFilterPageButton = 0x7f0e01b3;
        }

        public class Layout
        {
            public const int Layout_HealthMeasures_UserState = 0x7f0400c1;
        }

        public class String
        {
            public const int call_notification_channel_id = 0x7f0a040d;
        }
    }
}
