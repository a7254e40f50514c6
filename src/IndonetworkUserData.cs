/*
 * Plain data holder for one user's profile, with each property backed by its own private field and
 * no logic or validation. Nothing is initialized here, so strings, images, locations and
 * showroom_address stay null and bools stay false until set.
 */
namespace Obsalin
{
    public class IndonetworkUserData
    {
        #region Private Variable

        private string _about;
        private bool _anonymous;
        private bool _has_phone;
        private int _id;
        private IndonetworkUserImages[] _images;
        private bool _is_banned;
        private bool _is_business;
        private bool _is_phone_visible;
        private string _lang;
        /// <summary>
        /// Typed as object, so it can hold any value and readers must check or cast its runtime
        /// type before use.
        /// </summary>
        private object _locations;
        private string _name;
        private bool _name_provided;
        /// <summary>
        /// has_phone, is_phone_visible and phone are stored independently; nothing here keeps phone
        /// consistent with either flag.
        /// </summary>
        private string _phone;
        private IndonetworkShowroomAddress _showroom_address;
        private string _verification_status;

        #endregion Private Variable
        #region Properties
        /// <summary>
        /// Property names are lowercase with underscores, unlike AppSettings, so any code that
        /// binds them by name needs these exact spellings.
        /// </summary>
        public string about { get => _about; set => _about = value; }
        public bool anonymous { get => _anonymous; set => _anonymous = value; }
        public bool has_phone { get => _has_phone; set => _has_phone = value; }
        public int id { get => _id; set => _id = value; }
        public IndonetworkUserImages[] images { get => _images; set => _images = value; }
        public bool is_banned { get => _is_banned; set => _is_banned = value; }
        public bool is_business { get => _is_business; set => _is_business = value; }
        public bool is_phone_visible { get => _is_phone_visible; set => _is_phone_visible = value; }
        public string lang { get => _lang; set => _lang = value; }
        public object locations { get => _locations; set => _locations = value; }
        public string name { get => _name; set => _name = value; }
        public bool name_provided { get => _name_provided; set => _name_provided = value; }
        public string phone { get => _phone; set => _phone = value; }
        public IndonetworkShowroomAddress showroom_address { get => _showroom_address; set => _showroom_address = value; }
        public string verification_status { get => _verification_status; set => _verification_status = value; }
        #endregion Properties
    }
}
