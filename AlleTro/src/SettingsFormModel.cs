/*
 * Holds a license settings form's state as properties that raise PropertyChanged, with several
 * setters also driving the visibility and enabled flags of related controls. Setting LicenseActive
 * flips the release, obtain, field-enabled and borrow-options flags together, and setting
 * LicenseBorrowed then refines the borrow flags from the current LicenseActive value, so the order
 * of those two sets matters. LicensingSpaceEnabled has no setter and is derived from LicenseActive
 * and SelectedLicenseType, whose setters raise its notification. Changing the borrow details flag
 * refreshes the reserved-until text from the global licensing object.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace AlleTro
{
    class SettingsFormModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Personal is 0 and so is the default of an unset field, which means a new model starts
        /// with the personal type selected.
        /// </summary>
        public enum LicenseType
        {
            Personal = 0,
            Company = 1
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; every caller passes the name explicitly, and
        /// each set notifies even if the value did not change.
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public SettingsFormModel()
        {

        }

        /// <summary>
        /// String backing fields start empty rather than null.
        /// </summary>
        private string _licenseConnectionSpace = "";
        public string LicenseConnectionEmail
        {
            get
            {
                return _licenseConnectionEmail;
            }
            set
            {
                _licenseConnectionEmail = value;
                this.NotifyPropertyChanged("LicenseConnectionEmail");
            }
        }
        private string _licenseConnectionCompanySpace ="";
        private string _licenseConnectionEmail = "";
        private string _licenseConnectionPassword = "";

        private int _amountOfDaysBorrowed = 1;

        public string LicenseConnectionPassword
        {
            get
            {
                return _licenseConnectionPassword;
            }

            set
            {
                _licenseConnectionPassword = value;
                this.NotifyPropertyChanged("LicenseConnectionPassword");
            }
        }
        public string LicenseConnectionSpace
        {
            get
            {
                return _licenseConnectionSpace;
            }

            set
            {
                // Lowercased with the current culture; unlike the company space setter there is no
                // null check, so assigning null throws NullReferenceException.
                _licenseConnectionSpace = value.ToLower();
                this.NotifyPropertyChanged("LicenseConnectionSpace");
            }
        }

        private bool _licenseActive;

        private bool _releaseButtonVisible = true;
        
        public bool LicenseActive
        {
            get
            {
                return _licenseActive;
            }

            set
            {
                // Active shows the release button and borrow options, hides the obtain button and
                // disables the license fields; inactive does the reverse. BorrowOptionsVisible is
                // set without looking at LicenseBorrowed: active then borrowed ends with the
                // options hidden, while borrowed then active leaves them shown.
                _licenseActive = value;

                this.ReleaseButtonVisible = value;

                this.ObtainButtonVisible = !value;
                this.LicenseFieldsEnabled = !value;
                this.BorrowOptionsVisible = value;

                // Raised by hand because LicensingSpaceEnabled is computed and has no setter to
                // notify for itself.
                this.NotifyPropertyChanged("LicensingSpaceEnabled");
                this.NotifyPropertyChanged("LicenseActive");
            }
        }

        private string _spaceRestriction;
        public string SpaceRestriction
        {
            get
            {
                // Null, empty and whitespace-only values all read back as "-"; for example "  "
                // gives "-", while "abc" is returned unchanged.
                if (_spaceRestriction?.Trim() == "" || _spaceRestriction == null)
                    return "-";
                else
                    return _spaceRestriction;
            }
            set
            {
                _spaceRestriction = value;
                this.NotifyPropertyChanged("SpaceRestriction");
            }
        }

        private string _licenseDetails;
        public string LicenseDetails
        {
            get
            {
                return _licenseDetails;
            }
            set
            {
                _licenseDetails = value;
                this.NotifyPropertyChanged("LicenseDetails");
            }
        }

        private string _licenseReservedUntilDate;
        public string LicenseReservedUntilDate
        {
            get
            {
                return _licenseReservedUntilDate;
            }
            set
            {
                _licenseReservedUntilDate = value;
                this.NotifyPropertyChanged("LicenseReservedUntilDate");
            }
        }


        public int AmountOfDaysBorrowed
        {
            get
            {
                return _amountOfDaysBorrowed;
            }
            set
            {
                // Only 1 to 7 inclusive is stored; any other value is dropped without a
                // notification, so 8 keeps the previous count, which starts at 1.
                if (1 <= value && value <= 7)
                {
                    _amountOfDaysBorrowed = value;
                    this.NotifyPropertyChanged("AmountOfDaysBorrowed");
                }
            }
        }

        private bool _licenseBorrowed;
        public bool LicenseBorrowed
        {
            get
            {
                return _licenseBorrowed;
            }
            set
            {
                _licenseBorrowed = value;
                // Equivalent to !LicenseBorrowed && LicenseActive, so borrow options show only for
                // an active license that is not borrowed, while the details show exactly when
                // borrowed.
                this.BorrowOptionsVisible = LicenseBorrowed ? false : LicenseActive ? true : false;
                this.BorrowDetailsVisible = LicenseBorrowed;
                this.NotifyPropertyChanged("LicenseBorrowed");
            }
        }

        private bool _licenseFieldsEnabled;
        public bool LicenseFieldsEnabled
        {
            get
            {
                return _licenseFieldsEnabled;
            }
            set
            {
                _licenseFieldsEnabled = value;
                this.NotifyPropertyChanged("LicenseFieldsEnabled");
            }
        }

        public string LicenseConnectionCompanySpace
        {
            get { return _licenseConnectionCompanySpace; }
            set
            {
                // Trimmed and lowercased, but null stays null, so the getter can return null
                // despite the empty initial value.
                string newValue = value?.Trim().ToLower();
                _licenseConnectionCompanySpace = newValue;
                NotifyPropertyChanged("LicenseConnectionCompanySpace");
            }
        }

        private LicenseType _selectedLicenseType;

        public LicenseType SelectedLicenseType
        {
            get
            {
                return _selectedLicenseType;
            }
            set
            {
                _selectedLicenseType = value;

                this.NotifyPropertyChanged("LicensingSpaceEnabled");
                this.NotifyPropertyChanged("SelectedLicenseType");
            }
        }

        /// <summary>
        /// Both radio properties read the one enum field; setting true selects that type, and
        /// setting false is ignored because selecting the other button carries the change.
        /// </summary>
        public bool RadioButtonPersonalLicense
        {
            get
            {
                return _selectedLicenseType == LicenseType.Personal;
            }
            set
            {
                if (value)
                {
                    this.SelectedLicenseType = LicenseType.Personal;
                    this.NotifyPropertyChanged("RadioButtonPersonalLicense");
                }
            }
        }

        public bool RadioButtonCompanyLicense
        {
            get
            {
                return _selectedLicenseType == LicenseType.Company;
            }
            set
            {
                if (value)
                {
                    this.SelectedLicenseType = LicenseType.Company;
                    this.NotifyPropertyChanged("RadioButtonCompanyLicense");
                }
            }
        }

        public bool LicensingSpaceEnabled
        {
            get
            {
                // True only for a company license that is not yet active; Company with an active
                // license gives false, and Personal always gives false.
                if (this.LicenseActive == false && this.SelectedLicenseType == LicenseType.Company)
                {
                    return true;
                }
                return false;
            }
        }

        private bool _obtainButtonVisible;
        public bool ObtainButtonVisible
        {
            get
            {
                return _obtainButtonVisible;
            }
            set
            {
                _obtainButtonVisible = value;
                this.NotifyPropertyChanged("ObtainButtonVisible");
            }
        }

        public bool ReleaseButtonVisible
        {
            get
            {
                return _releaseButtonVisible;
            }
            set
            {
                _releaseButtonVisible = value;
                this.NotifyPropertyChanged("ReleaseButtonVisible"); 
            }
        }
        
        private bool _borrowOptionsVisible = false;
        public bool BorrowOptionsVisible
        {
            get
            {
                return _borrowOptionsVisible;
            }
            set
            {
                _borrowOptionsVisible = value;
                this.NotifyPropertyChanged("BorrowOptionsVisible");
            }
        }

        private bool _borrowDetailsVisible = false;
        public bool BorrowDetailsVisible
        {
            get
            {
                return _borrowDetailsVisible;
            }
            set
            {
                _borrowDetailsVisible = value;
                // Each set, whether true or false, refreshes the reserved-until text from the
                // global licensing object, which raises that property's own notification first.
                this.LicenseReservedUntilDate = Program.licensing.LicenseReservedUntilFormatted;
                this.NotifyPropertyChanged("BorrowDetailsVisible");
            }
        }
    }
}
