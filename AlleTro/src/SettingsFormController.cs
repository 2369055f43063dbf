/*
 * Connects a SettingsForm and its SettingsFormModel to the viewer controller and Program.licensing
 * for licence settings. InitializeViewData loads the stored credentials and licence state into the
 * model, builds the licence description, and chooses personal or company type from the stored
 * space. GetLicense, ReleaseLicense and BorrowLicense stop the background licence thread around
 * calls to Program.licensing, save the connection, and reload the model. The space sent to the
 * licensing calls is derived from the chosen licence type. Messages are shown through
 * MessageBoxHelper using localized strings.
 */
using IfcViewer;
using System;
using System.Linq;

namespace AlleTro
{
    class SettingsFormController
    {
        private DNETViewerController _ifcViewer;
        private SettingsFormModel _model;
        private SettingsForm _view;

        /// <summary>
        /// Shown as the space restriction when there is no active licence or the licence may
        /// connect to all spaces.
        /// </summary>
        private const string NO_SPACE_RESTRICTION = "-";

        public SettingsFormController(DNETViewerController ifcViewer, SettingsFormModel model, SettingsForm view)
        {
            _ifcViewer = ifcViewer;
            _view = view;
            _model = model;
        }

        /// <summary>
        /// RefreshLicenseData has to run first, because InitializeCompanySpace reads the
        /// LicenseConnectionSpace that it loads.
        /// </summary>
        public void InitializeViewData()
        {
            RefreshLicenseData();
            InitializeCompanySpace();
        }
        /// <summary>
        /// Example: a stored space of "join.spaces.example" or blank gives Personal. A stored
        /// "abc.spaces.example" with company space "abc" gives Company with "abc" in the company
        /// field. With an empty company space, the company field gets the full stored space.
        /// </summary>
        private void InitializeCompanySpace()
        {
            string companyspace = _ifcViewer.GetLicenseConnectionCompanySpace();
            if (_model.LicenseConnectionSpace.Trim() == "join.spaces.example" || _model.LicenseConnectionSpace.Trim() == "")
            {
                _model.SelectedLicenseType = SettingsFormModel.LicenseType.Personal;
                _model.LicenseConnectionCompanySpace = companyspace;
            }
            else
            {
                _model.SelectedLicenseType = SettingsFormModel.LicenseType.Company;
                if (companyspace != "" && _model.LicenseConnectionSpace.Contains(companyspace))
                {
                    _model.LicenseConnectionCompanySpace = companyspace;
                }
                else
                {
                    _model.LicenseConnectionCompanySpace = _model.LicenseConnectionSpace;
                }
            }
        }
        /// <summary>
        /// SetLicenseInfo runs last so that the description text reflects the freshly read state.
        /// </summary>
        public void RefreshLicenseData()
        {
            _model.LicenseConnectionEmail = _ifcViewer.GetLicenseConnectionEmail();
            _model.LicenseConnectionPassword = _ifcViewer.GetLicenseConnectionPassword();
            _model.LicenseConnectionSpace = _ifcViewer.GetLicenseConnectionSpace();

            _model.LicenseActive = Program.licensing.IsLicenseValid;
            _model.LicenseBorrowed = Program.licensing.IsLicenseBorrowed;

            SetLicenseInfo();
        }
        /// <summary>
        /// If validation fails, the thread is left alone and nothing is reserved, but the settings
        /// below are still saved. If the reservation fails, the stopped thread is not restarted.
        /// </summary>
        public void GetLicense(bool borrowLicense = false)
        {
            string connectionSpace = GetFormattedConnectionSpace();

            if (ValidateLicenseType())
            {
                Program.AbortLicenseThread();

                // A reservation of 0 days is a normal acquisition; borrowing reserves
                // AmountOfDaysBorrowed days.
                int daysToBeReserved = borrowLicense ? _model.AmountOfDaysBorrowed : 0;
                _model.LicenseActive = Program.licensing.ReserveLicense(connectionSpace, _model.LicenseConnectionEmail, _model.LicenseConnectionPassword, daysToBeReserved, true, true);

                if (_model.LicenseActive)
                {
                    Program.StartLicenseThread();
                }
            }
            // The value stored as the company space is LicenseConnectionSpace, not the company
            // field.
            if (_model.SelectedLicenseType == SettingsFormModel.LicenseType.Company && _model.LicenseConnectionSpace.Trim() != "join.spaces.example" )
            {
                string enteredCompanySpace = _model.LicenseConnectionSpace;
                _ifcViewer.SetLicenseConnectionCompanySpace(enteredCompanySpace);
            }

            // The formatted space is what gets saved, so a company entry "abc" is persisted as
            // "abc.spaces.example".
            _ifcViewer.SaveLicenseConnectionToSettings(connectionSpace, _model.LicenseConnectionEmail, _model.LicenseConnectionPassword);

            RefreshLicenseData();
        }

        /// <summary>
        /// The thread is restarted only when the release fails. CheckProMode runs after the release
        /// in either case.
        /// </summary>
        public void ReleaseLicense()
        {
            Program.AbortLicenseThread();

            string connectionSpace = GetFormattedConnectionSpace();
            bool releasedSuccessfully = Program.licensing.ReleaseLicense(connectionSpace, _model.LicenseConnectionEmail, _model.LicenseConnectionPassword, true, false);

            Program.CheckProMode();

            if (!releasedSuccessfully)
            {
                Program.StartLicenseThread();
            }

            RefreshLicenseData();
        }
        /// <summary>
        /// Borrowing is a release followed by a reservation for AmountOfDaysBorrowed days.
        /// LicenseBorrowed is re-read by the refresh at the end of GetLicense.
        /// </summary>
        public void BorrowLicense()
        {
            ReleaseLicense();
            GetLicense(true);
            if (!_model.LicenseBorrowed)
            {
                string msg = _ifcViewer.GetString("STNG_BORROW_LIC_NOT_ALLOWED_LIC_RESERVED_FOR_MIN_TIME");
                MessageBoxHelper.ShowMessage(_view, msg);
            }
            else
            {
                if (_model.LicenseBorrowed)
                {
                    // Comparing dates only
                    System.DateTimeOffset? reservedUntilDate = Program.licensing.LicenseReservedUntil.Value;
                    // Example: borrowing 7 days on day D with a reservation ending on D+5 gives
                    // D+5 < D+7, so the shorter-period message is shown. Using .Date ignores the
                    // time of day.
                    if (reservedUntilDate.Value.Date.CompareTo(DateTimeOffset.Now.AddDays(_model.AmountOfDaysBorrowed).Date) < 0)

                    {
                        string msg = _ifcViewer.GetString("STNG_YOUR_LIC_NOT_RESERVED_FOR_FULL_REQ_PERIOD");
                        MessageBoxHelper.ShowMessage(_view, msg);
                    }
                }
            }
        }

        /// <summary>
        /// SetDetails must come first, because SetExpiration appends to the LicenseDetails text it
        /// writes.
        /// </summary>
        public void SetLicenseInfo()
        {
            SetDetails();
            SetExpiration();
            SetSpaceRestrictions();
        }


        /// <summary>
        /// Example: company "abc" becomes "abc.spaces.example", while "abc.other.net" contains a
        /// dot and is returned unchanged. A personal licence always uses "join.spaces.example".
        /// </summary>
        private string GetFormattedConnectionSpace()
        {
            if (_model.SelectedLicenseType == SettingsFormModel.LicenseType.Company)
            {
                if (_model.LicenseConnectionCompanySpace.Contains("."))
                {
                    return _model.LicenseConnectionCompanySpace;
                }
                else
                {
                    return _model.LicenseConnectionCompanySpace + ".spaces.example";
                }
            }
            else
            {
                return "join.spaces.example";
            }
        }
        /// <summary>
        /// A trial licence takes precedence over the active flag.
        /// </summary>
        private void SetDetails()
        {
            if (Program.licensing.IsTrialLicense)
            {
                _model.LicenseDetails = _ifcViewer.GetString("STNG_PRO_TRIAL_LIC");
            }
            else if (_model.LicenseActive)
            {
                _model.LicenseDetails = _ifcViewer.GetString("STNG_PRO_LIC");
            }
            else
            {
                _model.LicenseDetails = _ifcViewer.GetString("STNG_DEMO_LIC");
            }
        }
        /// <summary>
        /// Trial licences get the days remaining appended, others get the end date if one exists,
        /// and otherwise nothing is added.
        /// </summary>
        private void SetExpiration()
        {
            if (Program.licensing.IsTrialLicense)
            {
                _model.LicenseDetails += " " + _ifcViewer.GetStringSingleParameter("LI_DAYS_REMAINING", Program.licensing.DaysLeft.ToString());
            }
            else if (!string.IsNullOrEmpty(Program.licensing.EndDateFormatted))
            {
                _model.LicenseDetails += " " + _ifcViewer.GetStringSingleParameter("LI_EXPIRES", Program.licensing.EndDateFormatted);
            }
        }
        /// <summary>
        /// Example: "abc.spaces.example" is shown as "abc" (the text before the first dot), while
        /// "abc" is shown unchanged.
        /// </summary>
        private void SetSpaceRestrictions()
        {
            if (!_model.LicenseActive || Program.licensing.CanConnectToAllSpaces)
            {
                _model.SpaceRestriction = NO_SPACE_RESTRICTION;
            }
            else
            {
                _model.SpaceRestriction = (_model.LicenseConnectionCompanySpace.Contains("spaces.example") ? _model.LicenseConnectionCompanySpace.Split('.').FirstOrDefault() : _model.LicenseConnectionCompanySpace);
            }
        }


        /// <summary>
        /// A personal licence always passes. A company licence fails with a message when its space
        /// is blank or equals "join.spaces.example".
        /// </summary>
        private bool ValidateLicenseType()
        {
            if (_model.SelectedLicenseType == SettingsFormModel.LicenseType.Company && _model.LicenseConnectionCompanySpace.Trim() == "")
            {
                string msg = _ifcViewer.GetString("STNG_PLEASE_PROVIDE_COMPANY_SPACE");
                MessageBoxHelper.ShowMessage(_view, msg);
                return false;
            }
            else if (_model.SelectedLicenseType == SettingsFormModel.LicenseType.Company && _model.LicenseConnectionCompanySpace == "join.spaces.example")
            {
                string msg = _ifcViewer.GetString("STNG_PLEASE_USE_PERSONAL_FOR_JOIN");
                MessageBoxHelper.ShowMessage(_view, msg);
                return false;
            }
            return true;
        }

    }
}
