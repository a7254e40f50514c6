/*
 * Holds user-editable settings as plain get/set properties over private fields, with the
 * constructor supplying every default. Nothing in the class reads or validates the values; other
 * code fills and consumes them.
 */
namespace Obsalin
{
    public class AppSettings
    {
        private string _PhoneFormat;
        private string _FilterPhoneInitial;
        private string _Username;
        private string _Password;
        private bool _IsSaveOnlyHasPhone;

        /// <summary>
        /// The six interval fields form three Min/Max pairs; the setters store values as given, so
        /// keeping each Min at or below its Max is left to callers.
        /// </summary>
        private int _IntervalListMin;
        private int _IntervalListMax;
        private int _IntervalNextPageMin;
        private int _IntervalNextPageMax;
        private int _IntervalDetailMin;
        private int _IntervalDetailMax;
        private string _FilterUrls;

        #region Properties
        
        public string PhoneFormat { get => _PhoneFormat; set => _PhoneFormat = value; }
        public string FilterPhoneInitial { get => _FilterPhoneInitial; set => _FilterPhoneInitial = value; }
        public string Username { get => _Username; set => _Username = value; }
        public string Password { get => _Password; set => _Password = value; }
        public bool IsSaveOnlyHasPhone { get => _IsSaveOnlyHasPhone; set => _IsSaveOnlyHasPhone = value; }
        public int IntervalListMin { get => _IntervalListMin; set => _IntervalListMin = value; }
        public int IntervalListMax { get => _IntervalListMax; set => _IntervalListMax = value; }
        public int IntervalNextPageMin { get => _IntervalNextPageMin; set => _IntervalNextPageMin = value; }
        public int IntervalNextPageMax { get => _IntervalNextPageMax; set => _IntervalNextPageMax = value; }
        public int IntervalDetailMin { get => _IntervalDetailMin; set => _IntervalDetailMin = value; }
        public int IntervalDetailMax { get => _IntervalDetailMax; set => _IntervalDetailMax = value; }
        public string FilterUrls { get => _FilterUrls; set => _FilterUrls = value; }
        #endregion Properties

        /// <summary>
        /// Every string starts as an empty string rather than null, so readers can call string
        /// methods on it without a null check; IsSaveOnlyHasPhone starts false.
        /// </summary>
        public AppSettings()
        {
            PhoneFormat = "";
            FilterPhoneInitial = "";
            Username = "";
            Password = "";
            IsSaveOnlyHasPhone = false;
            // Each interval pair defaults to Min 1 and Max 5, for example IntervalListMin 1 and
            // IntervalListMax 5.
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = "";
        }
    }
}
