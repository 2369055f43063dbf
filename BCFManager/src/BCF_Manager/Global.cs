/*
 * Shared static helpers for the issue manager UI, plus two small classes for registry lookup and
 * nested suspension counting. The image helpers crop to a requested aspect ratio and letterbox an
 * image onto a white canvas of a given size. The filter helpers turn the filter state kept in
 * global fields (and the active project) into one comma-separated, localized description; when the
 * web service flag is off they return the all-issues text instead. Issue helpers map status,
 * approval state and favourite sets to display text and icons, and the rest covers language file
 * checks, word wrapping, form placement, proxy setup and installer lookup.
 */
using JaltaTra.Zoom.IssueAPI.Classes.Data_Models;
using JaltaTra.Zoom.IssueAPI.Controllers.v2.Commands;
using JaltaTra.Zoom.IssueAPI.Service_Communication;
using PRIVIVEX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static BCF_Manager.Globals;
using System.IO;

namespace BCF_Manager
{
    public partial class Globals
    {
        /// <summary>
        /// Conversion factors from meters: each field is how many of that unit make one meter, so
        /// multiply a length in meters by a field to express it in that unit (for example 2 m times
        /// FEET gives about 6.56 ft; METER is the identity factor).
        /// </summary>
        internal class UnitsInMeters
        {
            public static double MILES = 0.00062137;
            public static double KILOMETERS = 0.001;
            public static double YARDS = 1.0936;
            public static double FEET = 3.280839895;
            public static double INCHES = 39.37;
            public static double CENTIMETERS = 100;
            public static double MILLIMETERS = 1000;
            public static double MILS = 39370.1;
            public static double MICROMETERS = 1000000;
            public static double MICROINCHES = 39370000;
            public static double METER = 1;
        }

        /// <summary>
        /// Returns a centered crop of the image with the aspect ratio of size, not scaled to size
        /// itself. Example: size 200x100 (ratio 2) and image 400x400 (ratio 1) give a comparison of
        /// 2 &gt; 1, so width decides and the scale is 400/200 = 2. That yields a 400x200 crop at
        /// (0,100). The image must actually be a Bitmap for the cast below, and any failure is
        /// passed to HandleException and null is returned.
        /// </summary>
        public static Image CropImageToSize(Image image, Size size)
        {
            try
            {
                double widthHeightRatio = (double)(size.Width) / (double)(size.Height);
                double imageWidthHeightRatio = (double)(image.Width) / (double)(image.Height);
                double comparisonOfAspectRatios = widthHeightRatio / imageWidthHeightRatio;
                double scaleFactorBetweenRequestedSizeAndImageSize = 0;
                // Above 1 the requested shape is relatively wider than the image, so the full
                // image width is kept and the height is cut; otherwise the full height is kept and
                // the width is cut.
                if (comparisonOfAspectRatios > 1)
                {
                    scaleFactorBetweenRequestedSizeAndImageSize = (double)(image.Width) / (double)(size.Width);
                }
                else
                {
                    scaleFactorBetweenRequestedSizeAndImageSize = (double)(image.Height) / (double)(size.Height);
                }
                double scaledWidth = scaleFactorBetweenRequestedSizeAndImageSize * (double)(size.Width);
                double scaledHeight = scaleFactorBetweenRequestedSizeAndImageSize * (double)(size.Height);
                // Half of the unused width and height becomes the offset, which centers the crop
                // rectangle inside the image.
                double newX = ((double)(image.Width) - scaledWidth) / 2.0;
                double newY = ((double)(image.Height) - scaledHeight) / 2.0;
                Rectangle rec = new Rectangle(new Point((int)(newX), (int)(newY)), new Size((int)(scaledWidth), (int)(scaledHeight)));
                return CropImage((Bitmap)image, rec);
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
            return null;
        }

        /// <summary>
        /// Copies the pixels under section into a new bitmap of the section's size. On any failure
        /// the exception is handled and the original source object itself is returned, so callers
        /// may get back the same instance they passed in.
        /// </summary>
        public static Bitmap CropImage(Bitmap source, Rectangle section)
        {
            try
            {
                // An empty bitmap which will hold the cropped image
                Bitmap bmp = new Bitmap(section.Width, section.Height);

                Graphics g = Graphics.FromImage(bmp);

                // Draw the given area (section) of the source image
                // at location 0,0 on the empty bitmap (bmp)
                g.DrawImage(source, new Rectangle(new Point(0, 0), new Size(section.Width, section.Height)), section, GraphicsUnit.Pixel);

                return bmp;
            }
            catch (Exception ex)
            {
                HandleException(ex);
                return source;
            }
        }

        /// <summary>
        /// Letterboxes the picture box's current image into a new bitmap the size of the box and
        /// replaces pb.Image with it. Here sourceWidth/sourceHeight hold the box size and
        /// sourceX/sourceY hold the image size. Example: box 200x100 and image 400x400 give
        /// nPercentW 0.5 and nPercentH 0.25. The smaller factor 0.25 wins, so the image is drawn at
        /// 100x100 with offsetX (200-100)/2 = 50 and white bars on both sides.
        /// </summary>
        public static void ResizeImage(ref PictureBox pb)
        {
            int sourceWidth = pb.Width;
            int sourceHeight = pb.Height;
            Image sourceImage = pb.Image;

            int sourceX = sourceImage.Width;
            int sourceY = sourceImage.Height;
            int destX = 0;
            int destY = 0;
            int offsetX = 0;
            int offsetY = 0;
            float nPercent = 0;
            float nPercentW = ((float)sourceWidth / (float)sourceX);
            float nPercentH = ((float)sourceHeight / (float)sourceY);
            // The smaller ratio is used so the whole image fits; the spare space in the other
            // direction is split evenly to center it. Convert.ToInt16 rounds the float offset to
            // the nearest whole value rather than truncating it.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                offsetX = System.Convert.ToInt16((sourceWidth - (sourceX * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                offsetY = System.Convert.ToInt16((sourceHeight - (sourceY * nPercent)) / 2);
            }
            int destWidth = (int)(sourceX * nPercent);
            int destHeight = (int)(sourceY * nPercent);
            // A 24-bit RGB canvas has no alpha channel, so the Clear below to white is what fills
            // the letterbox bars.
            var destImage = new Bitmap(sourceWidth, sourceHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            // Copying the DPI keeps the physical size the same when the bitmap is printed or
            // embedded (images made in memory under Mono have none to copy).
            if (sourceImage.HorizontalResolution > 0) destImage.SetResolution(sourceImage.HorizontalResolution, sourceImage.VerticalResolution);

            using (var g = Graphics.FromImage(destImage))
            {
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(sourceImage, new Rectangle(offsetX, offsetY, destWidth, destHeight), new Rectangle(destX, destY, sourceX, sourceY), GraphicsUnit.Pixel);
            }
            pb.Image = destImage;
        }



        /// <summary>
        /// Same letterbox scaling as the PictureBox overload, but into a new width x height bitmap
        /// that is returned, leaving the input image untouched. Example: a 400x200 image into
        /// 100x100 gives nPercentW 0.25 and nPercentH 0.5. Width wins with 0.25, so the image is
        /// drawn at 100x50 with offsetY (100-50)/2 = 25. In this overload sourceX/sourceY are the
        /// origin (0,0) of the source rectangle, not its size.
        /// </summary>
        public static Image ResizeImage(Image image, int width, int height)
        {
            int destWidth = width;
            int destHeight = height;
            int sourceWidth = image.Width;
            int sourceHeight = image.Height;

            int sourceX = 0;
            int sourceY = 0;
            int destX = 0;
            int destY = 0;
            int offsetX = 0;
            int offsetY = 0;

            float nPercent = 0;
            float nPercentW = ((float)destWidth / (float)sourceWidth);
            float nPercentH = ((float)destHeight / (float)sourceHeight);
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                offsetX = System.Convert.ToInt16((destWidth - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                offsetY = System.Convert.ToInt16((destHeight - (sourceHeight * nPercent)) / 2);
            }
            int scaledWidth = (int)(sourceWidth * nPercent);
            int scaledHeight = (int)(sourceHeight * nPercent);

            var destImage = new Bitmap(destWidth, destHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            if (image.HorizontalResolution > 0) destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var g = Graphics.FromImage(destImage))
            {
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image,
                    new Rectangle(offsetX, offsetY, scaledWidth, scaledHeight),
                    new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                    GraphicsUnit.Pixel
                    );
            }
            return destImage;
        }

        /// <summary>
        /// Text scaling factor chosen by the global runningApp string: 1.2 for AutoCAD and MagiCAD,
        /// 1.1 for Navisworks and Revit, and 1 for any other value. The comparison is exact and
        /// case-sensitive.
        /// </summary>
        public static float GetHostAppTextCorrectionFactor()
        {
            if (runningApp == "AutoCAD" || runningApp == "MagiCAD")
                return 1.2f;
            if (runningApp == "Navisworks" || runningApp == "Revit")
                return 1.1f;
            return 1f;
        }

        /// <summary>
        /// Treats MagiCAD as AutoCAD as well, matching the grouping used for the text correction
        /// factor above.
        /// </summary>
        public static bool HostAppIsAutoCAD()
        {
            return runningApp == "AutoCAD" || runningApp == "MagiCAD";
        }

        /// <summary>
        /// Per-project connection data and filter selections; the filter fields parallel the global
        /// filter values that GetGlobalFilterInfo passes to GenerateFilterDescription.
        /// </summary>
        public struct ProjectInfo
        {
            public string sService;
            public string sUsername;
            public string sRefreshToken;
            public string sProjectName;
            public string sProjectGuid;
            public bool bShowActive;
            public bool bShowResolved;
            public bool bShowClosed;
            public bool bShowToApprove;
            public bool bHideInvisibleForAll;
            public int iAreaFilterIndex;
            public int iMilestoneFilterIndex;
            public int iLabelFilterIndex;
            public int iTypeFilterIndex;
            public int iCustom1FilterIndex;
            public int iCustom2FilterIndex;
            public string sAssignedToFilterEmail;
            public string sCreatedByFilterEmail;
            public string sApprovalFilterEmail;
            public int iPriorityFilterIdx;
            public OperatorType priorityFilterOperator;
            public int iFilterFavoriteIdx;
            public int iDeadlineFilter;
            public OperatorType deadlineFilterOperator;
            public string sSessionId;
            public bool bIsBcfApiService;
        }
        public struct MRU_Connect
        {
            public string sService;
        }

        /// <summary>
        /// HaveToConnect and FromBCP are aliases with the same values as Manual (0) and Bcp (4), so
        /// they compare equal to those members and cannot appear next to them as separate case
        /// labels in one switch.
        /// </summary>
        public enum ConnectingType { Manual = 0, Mru = 2, Bcp = 4, HaveToConnect = Manual, FromBCP = Bcp };

        public struct ZoomMessage
        {
            public string sMessage;
            public int iOrder;
        }

        /// <summary>
        /// Web service settings; IsEnabled gates the filter descriptions, which both return the
        /// all-issues text when it is false.
        /// </summary>
        public class WS_Params
        {
            public bool IsEnabled = false;
            public string WS_URL = "";
            public string RefreshToken = "";
            public string User_email = "";
            public string User_email_OFFLINE = "";
        }

        /// <summary>
        /// Numbering starts at 1, so a default (zero) value of this enum matches no named member.
        /// </summary>
        internal enum IssueCreationStatus
        { EditComment = 1, AddComment = 2, EditIssue = 3, AddIssue = 4 }


        /// <summary>
        /// Builds the description from the current global filter fields and the active project. The
        /// favourites filter is not passed as an argument; GenerateFilterDescription reads the
        /// global iFilterFavoriteIdx itself.
        /// </summary>
        public static string GetGlobalFilterInfo()
        {
            if (!mWS_Params.IsEnabled)
                return Localization.GetText(TEXT_FILTERINFO_ALL_ISSUES);

            return GenerateFilterDescription(
                bShowActive,
                bShowResolved,
                bShowClosed,
                bShowToApprove,
                bHideInvisibleForAll,
                mDataModel.GetActiveProject(),
                iFilterTypeIndex,
                iFilterCustom1Index,
                iFilterCustom2Index,
                iFilterPriorityIdx,
                filterPriorityOperator,
                sFilterAssignedToEmail,
                iFilterMilestoneIndex,
                iFilterAreaIndex,

                sFilterCreatedByEmail,
                sFilterApprovalEmail,
                iFilterLabelIndex,
                iFilterDeadline,
                filterDeadlineOperator
            );
        }

        /// <summary>
        /// Appends one item to a comma-separated list, adding the separator only when the list
        /// already has text. Example: "" becomes "Active", and a second call gives "Active,
        /// Resolved".
        /// </summary>
        private static void AddFilterInfo(ref string sFilter, string sInfo)
        {
            if (!string.IsNullOrEmpty(sFilter))
                sFilter += ", ";
            sFilter += sInfo;
        }

        /// <summary>
        /// Appends "caption: " followed by the content wrapped in sQuote on both sides. Callers
        /// pass an empty sQuote when the content already carries its own quotes.
        /// </summary>
        private static void AddFilterInfo(ref string sFilter, string sInfo, string sContent, string sQuote)
        {
            AddFilterInfo(ref sFilter, sInfo);
            sFilter += ": " + sQuote + sContent + sQuote;
        }

        /// <summary>
        /// Assembles a localized filter summary, part by part in a fixed order, from the status
        /// flags and the filters whose index is above -1 or whose email text is not blank. Each
        /// part that needs a project lookup has its own try/catch. A lookup failure is handled and
        /// only that part is left out, because the exception is raised while the arguments are
        /// built, before AddFilterInfo runs.
        /// </summary>
        public static string GenerateFilterDescription(
            bool showActive,
            bool showResolved,
            bool showClosed,
            bool bShowToApprove,
            bool hideNotVisibleForAll,
            BC_Project project,
            int typeIndex,
            int custom1Index,
            int custom2Index,
            int priorityIndex,
            OperatorType priorityOperator,
            string filterAssignedTo,
            int milestoneIndex,
            int areaIndex,
            string filterCreatedBy,
            string filterApproval,
            int labelIndex,
            int filterDeadline,
            OperatorType filterDeadlineOperator
        )
        {
            if (!mWS_Params.IsEnabled)
                return Localization.GetText(TEXT_FILTERINFO_ALL_ISSUES);

            string sFilter = "";
            string sQuote = Localization.GetText(TEXT_QUOTE);

            // Selecting no status at all is treated the same as selecting all three.
            if (!showActive && !showResolved && !showClosed)
            {
                showActive = true;
                showResolved = true;
                showClosed = true;
            }

            // Favourites filters 0, 1 and 2 replace the whole description with one colour label,
            // and every other filter is then left out; any other index builds the full list below.
            switch (iFilterFavoriteIdx)
            {
                case 0:    // Favorites_R
                    sFilter = Localization.GetText(GUI_FILTER_RED_FAVORITES);
                    break;
                case 1:    // Favorites_Y
                    sFilter = Localization.GetText(GUI_FILTER_YELLOW_FAVORITES);
                    break;
                case 2:    // Favorites_G
                    sFilter = Localization.GetText(GUI_FILTER_GREEN_FAVORITES);
                    break;
                default:
                    if (showActive || showResolved || showClosed)
                    {
                        // Statuses are listed only for a partial selection; with all three
                        // selected no status text is added.
                        if (!(showActive && showResolved && showClosed))
                        {
                            if (showActive)
                                AddFilterInfo(ref sFilter, Localization.GetText(STATUS_ACTIVE));
                            if (showResolved)
                                AddFilterInfo(ref sFilter, Localization.GetText(STATUS_RESOLVED));
                            if (showClosed)
                                AddFilterInfo(ref sFilter, Localization.GetText(STATUS_CLOSED));
                        }

                        // One visibility entry is always added, either visible-for-all or
                        // visible-for-you.
                        if (hideNotVisibleForAll)
                            AddFilterInfo(ref sFilter, Localization.GetText(TEXT_VISIBLE_FOR_ALL));
                        else
                            AddFilterInfo(ref sFilter, Localization.GetText(TEXT_VISIBLE_FOR_YOU));

                        if (bShowToApprove)
                        {
                            AddFilterInfo(ref sFilter, Localization.GetText(TEXT_LIST_MESSAGE_TO_APPROVE));
                        }


                        if (typeIndex > -1)
                        {
                            try
                            {
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_TYPE), project.GetIssueTypeLabelByIndex((uint)typeIndex), sQuote);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        if (priorityIndex > -1)
                        {
                            try
                            {
                                string priorityLabel = project.GetIssuePriorityLabelByIndex((uint)priorityIndex);
                                // The label is quoted and the operator text is added after the
                                // closing quote, for example quote+High+quote plus the localized
                                // equal-and-higher text. Operators other than the two handled
                                // leave the suffix empty, and an empty sQuote is passed below so
                                // the label is not quoted twice.
                                string messageFormat = sQuote + "{0}" + sQuote + "{1}";
                                string priorityOperatorString = string.Empty;
                                switch (priorityOperator)
                                {
                                    case OperatorType.LessThanOrEquals:
                                        priorityOperatorString = " " + Localization.GetText(GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_LOWER);
                                        break;
                                    case OperatorType.GreaterThanOrEquals:
                                        priorityOperatorString = " " + Localization.GetText(GUI_LBL_ISSUE_PRIORITY_EQUAL_AND_HIGHER);
                                        break;
                                }
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_PRIORITY), string.Format(messageFormat, priorityLabel, priorityOperatorString), "");
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        if (!IsNullOrWhiteSpace(filterAssignedTo))
                        {
                            string userName = string.Empty;
                            try
                            {
                                // The UNASSIGNED marker skips the user lookup and is shown as the
                                // localized unassigned text. A name lookup that returns blank or
                                // throws leaves this entry out.
                                userName = filterAssignedTo == UNASSIGNED ? UNASSIGNED : GetUserName(project, filterAssignedTo, false);
                                if (userName == UNASSIGNED)
                                    userName = Localization.GetText(GUI_UNASSIGNED);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }

                            if (!IsNullOrWhiteSpace(userName))
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_ASSIGNED), userName, sQuote);
                        }

                        if (milestoneIndex > -1)
                        {
                            try
                            {
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_MILESTONE), project.GetMilestoneLabelByIndex((uint)milestoneIndex), sQuote);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        if (areaIndex > -1)
                        {
                            try
                            {
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_AREA), project.GetAreaLabelByIndex((uint)areaIndex), sQuote);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        if (!IsNullOrWhiteSpace(filterCreatedBy))
                        {
                            string userName = string.Empty;
                            try
                            {
                                userName = GetUserName(project, filterCreatedBy, false);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                            if (!IsNullOrWhiteSpace(userName))
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_CREATOR), userName, sQuote);
                        }

                        if (!IsNullOrWhiteSpace(filterApproval))
                        {
                            string userName = string.Empty;
                            try
                            {
                                userName = GetUserName(project, filterApproval, false);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                            if (!IsNullOrWhiteSpace(userName))
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_APPROVAL), userName, sQuote);
                        }

                        if (labelIndex > -1)
                        {
                            try
                            {
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_LABEL), project.GetIssueLabelLabelByIndex((uint)labelIndex), sQuote);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        // Unlike the index filters, the deadline uses 0 or less for "no filter".
                        if (filterDeadline > 0)
                        {
                            try
                            {
                                // filterDeadline counts whole days from Epoch; for example 2
                                // becomes Epoch plus 2 * iSecondsInADay seconds, shown as
                                // dd-MM-yyyy.
                                DateTime deadlineDate = Epoch.AddSeconds(filterDeadline * iSecondsInADay);
                                string deadlineString = String.Format("{0:dd-MM-yyyy}", deadlineDate);
                                string messageFormat = sQuote + "{0}" + sQuote + "{1}";
                                string deadlineOperatorString = string.Empty;
                                switch (filterDeadlineOperator)
                                {
                                    case OperatorType.LessThanOrEquals:
                                        deadlineOperatorString = " " + Localization.GetText(GUI_LBL_ISSUE_DEADLINE_ON_AND_BEFORE);
                                        break;
                                    case OperatorType.GreaterThanOrEquals:
                                        deadlineOperatorString = " " + Localization.GetText(GUI_LBL_ISSUE_DEADLINE_ON_AND_AFTER);
                                        break;
                                }
                                AddFilterInfo(ref sFilter, Localization.GetText(GUI_LBL_ISSUE_DEADLINE_ON), string.Format(messageFormat, deadlineString, deadlineOperatorString), "");
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        if (custom1Index > -1)
                        {
                            try
                            {
                                // Custom select fields take their caption from the project's field
                                // label rather than from localized text, and the option index is
                                // resolved through that field.
                                BC_Field customField = project.GetFieldById(BC_FieldId.fieldIdCustomSelect1);
                                AddFilterInfo(ref sFilter, customField.GetLabel(), customField.GetOptionByIndex((uint)custom1Index).GetLabel(), sQuote);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }

                        if (custom2Index > -1)
                        {
                            try
                            {
                                BC_Field customField = project.GetFieldById(BC_FieldId.fieldIdCustomSelect2);
                                AddFilterInfo(ref sFilter, customField.GetLabel(), customField.GetOptionByIndex((uint)custom2Index).GetLabel(), sQuote);
                            }
                            catch (Exception ex)
                            {
                                HandleException(ex);
                            }
                        }
                    }
                    break;
            }
            return sFilter;
        }

        /// <summary>
        /// Finds the GUID of the first project user whose email equals the login name, ignoring
        /// case and surrounding spaces on the login. A user entry that throws is skipped, and if
        /// there is no match or the whole lookup fails the result is an empty string.
        /// </summary>
        public static string GetMyUserGuid(BC_Project project, string sLoginName)
        {
            string sMyUserGuid = "";
            try
            {
                uint noOfUsers = project.GetNumberOfUsers();
                for (uint i = 0; i < noOfUsers; i++)
                {
                    try
                    {
                        if (project.GetUserByIndex(i).GetEmail().ToLower() == sLoginName.ToLower().Trim())
                        {
                            sMyUserGuid = project.GetUserByIndex(i).GetGuid();
                            break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
            return sMyUserGuid;
        }

        /// <summary>
        /// Maps the issue status to localized text, falling back to Active for a status index
        /// outside the three known values. For a resolved issue where the current user may approve
        /// or disapprove, the approval state (to approve, approved or disapproved) replaces the
        /// Resolved text. Any other approval value keeps Resolved.
        /// </summary>
        public static string GetStatusString(BC_Issue issue)
        {
            uint iStatusIndex = issue.GetStatus();

            string sStatus = Localization.GetText(STATUS_ACTIVE);
            switch (iStatusIndex)
            {
                case BC_Issue.statusActive:
                    sStatus = Localization.GetText(STATUS_ACTIVE);
                    break;
                case BC_Issue.statusResolved:
                    sStatus = Localization.GetText(STATUS_RESOLVED);
                    break;
                case BC_Issue.statusClosed:
                    sStatus = Localization.GetText(STATUS_CLOSED);
                    break;
            }

            if ((iStatusIndex == BC_Issue.statusResolved) &&
                    ((issue.IsOperationAllowed(BC_Operation.operationIssueActionApprove)) ||
                        (issue.IsOperationAllowed(BC_Operation.operationIssueActionDisapprove))))
            {
                switch (issue.GetApprovalStatus())
                {
                    case BC_ApprovalStatus.approvalStatusUnchanged:
                        sStatus = Localization.GetText(TEXT_LIST_MESSAGE_TO_APPROVE);
                        break;
                    case BC_ApprovalStatus.approvalStatusApproved:
                        sStatus = Localization.GetText(TEXT_LIST_MESSAGE_APPROVED);
                        break;
                    case BC_ApprovalStatus.approvalStatusDisapproved:
                        sStatus = Localization.GetText(TEXT_LIST_MESSAGE_DISAPPROVED);
                        break;
                }
            }

            return sStatus;
        }

        /// <summary>
        /// Checks that the English file exists in the default language folder and that the file for
        /// the selected language exists. A selection of "custom" is looked up in the custom folder
        /// instead. A missing default file wins over a missing selected file. An invalid selected
        /// code counts as a missing selected file.
        /// </summary>
        public static languageStatus GetLanguageFilesStatus()
        {
            languageStatus result;

            bool defaultLanguageFileOk = false;
            bool selectedLanguageFileOk = false;

            string defaultLanguagePath = SettingsLanguage.DEFAULT_LANGUAGE_PATH;
            // The English file is only checked when the folder's language code list contains "en";
            // otherwise defaultLanguageFileOk stays false.
            var languageCodes = Localization.GetLanguageCodeList(defaultLanguagePath, ".txt");

            foreach (string langCode in languageCodes)
            {
                if (langCode.Equals(@"en"))
                {
                    defaultLanguageFileOk = System.IO.File.Exists(SettingsLanguage.DEFAULT_LANGUAGE_PATH + "en" + ".txt");
                }
            }

            if (SettingsLanguage.IsValidLanguageCode(sLanguage))
            {
                string customLanguagePath = SettingsLanguage.CUSTOM_LANGUAGE_PATH;
                selectedLanguageFileOk = System.IO.File.Exists((sLanguage.Equals("custom") ? customLanguagePath : defaultLanguagePath) + sLanguage + ".txt");
            }

            if (defaultLanguageFileOk)
                result = (selectedLanguageFileOk ? languageStatus.OK : languageStatus.SelectedLanguageNotFound);
            else
                result = languageStatus.DefaultLanguageNotFound;

            return result;
        }

        /// <summary>
        /// Returns true when languages are usable. A missing selected language warns the user,
        /// switches the setting to "en", saves the settings and still returns true. A missing
        /// default language only warns and returns false, and so does any exception. The warning
        /// texts here are concatenated from the constants directly rather than passed through
        /// Localization.GetText.
        /// </summary>
        public static bool CheckLanguagesAreOk()
        {
            bool ok = false;
            try
            {
                switch (GetLanguageFilesStatus())
                {
                    case languageStatus.OK:
                        ok = true;
                        break;
                    case languageStatus.SelectedLanguageNotFound:
                        string language = sLanguage.Equals("custom") ? "Browse..."
                                                                     : Localization.GetLanguageName(sLanguage);
                        MessageBox.Show(TEXT_SELECTED_LANGUAGE_NOT_INSTALLED1 + language + TEXT_SELECTED_LANGUAGE_NOT_INSTALLED2, GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        sLanguage = "en";
                        SaveSettings();
                        ok = true;
                        break;
                    case languageStatus.DefaultLanguageNotFound:
                        MessageBox.Show(TEXT_LANGUAGES_NOT_INSTALLED, GUI_JALTATRA_BCF_MANAGER, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
            catch (Exception)
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Accepts any string containing "@" and neither an apostrophe nor a semicolon; no other
        /// address format is checked. For example "a@b" passes and "a@b;c" fails. A null argument
        /// throws on the first Contains call.
        /// </summary>
        public static bool UserNameIsValidEmail(string sEmail)
        {
            bool bIsOk = false;
            if (sEmail.Contains("@"))
            {
                if (!sEmail.Contains("'") && !sEmail.Contains(";"))
                {
                    bIsOk = true;
                }
            }
            return bIsOk;
        }

        /// <summary>
        /// Packs membership of favourites sets 0, 1 and 2 into bits worth 1, 2 and 4. For example
        /// an issue in sets 0 and 2 gives 5.
        /// </summary>
        public static uint GetFavoritesIndex(BC_Issue issue)
        {
            uint favoritesIndex = 0;
            if (IssueIsInFavoritesSet(issue, 0))
            {
                favoritesIndex += 1;
            }
            if (IssueIsInFavoritesSet(issue, 1))
            {
                favoritesIndex += 2;
            }
            if (IssueIsInFavoritesSet(issue, 2))
            {
                favoritesIndex += 4;
            }
            return favoritesIndex;
        }

        public static Image GetFavoritesIcon(BC_Issue issue, bool bTileviewVersion)
        {
            string sFavoritesIconChar = "";
            // The bitmask picks the matching R/Y/G combination, so 5 selects the red-green icon. A
            // value of 0 (no sets) leaves the name empty and null is returned; the tile view
            // variant adds the "_GW" suffix.
            switch (GetFavoritesIndex(issue))
            {
                case 1:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_R_GW" : "Favorites_R";
                    break;
                case 2:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_Y_GW" : "Favorites_Y";
                    break;
                case 3:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_RY_GW" : "Favorites_RY";
                    break;
                case 4:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_G_GW" : "Favorites_G";
                    break;
                case 5:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_RG_GW" : "Favorites_RG";
                    break;
                case 6:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_YG_GW" : "Favorites_YG";
                    break;
                case 7:
                    sFavoritesIconChar = bTileviewVersion ? "Favorites_RYG_GW" : "Favorites_RYG";
                    break;
            }
            if (!string.IsNullOrEmpty(sFavoritesIconChar))
            {
                return IconHelper.GetIconWithSuffix(sFavoritesIconChar);
            }
            return null;
        }

        /// <summary>
        /// Linear scan over the issue's favourites set list; it stops at the first match.
        /// </summary>
        public static bool IssueIsInFavoritesSet(BC_Issue issue, uint favoritesSet)
        {
            bool isInSet = false;
            for (uint i = 0; i < issue.GetNumberOfFavoritesSets(); i++)
            {
                if (issue.GetFavoritesSetByIndex(i) == favoritesSet)
                {
                    isInSet = true;
                    break;
                }
            }
            return isInSet;
        }

        public static bool IssueIsInAnyFavoritesSet(BC_Issue issue)
        {
            return issue.GetNumberOfFavoritesSets() > 0;
        }

        /// <summary>
        /// Thin wrapper so callers in this class use a single name for the blank-string check.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// True only when every bit of testValue is set in modifierKeys. For example Control|Shift
        /// tested for Control is true, and a testValue of Keys.None is always true.
        /// </summary>
        public static bool HasFlag(Keys modifierKeys, Keys testValue)
        {
            return ((modifierKeys & testValue) == testValue);
        }

        /// <summary>
        /// Greedy wrapper over the tokens from Explode: a token goes on the current line unless it
        /// would push the length past width. A line break is added only when the current line
        /// already has text. A word longer than width is cut into pieces of width-1 characters plus
        /// a hyphen. Example with width 6 and "well-known cat": tokens "well-", "known", " ", "cat"
        /// give "well-", then "known " (exactly 6), then "cat".
        /// </summary>
        public static string WordWrap(string str, int width)
        {
            char[] splitChars = { ' ', '-', '\t' };
            string[] words = Explode(str, splitChars);

            int curLineLength = 0;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            for (int i = 0; i < words.Length; i += 1)
            {
                string word = words[i];
                // If adding the new word to the current line would be too long,
                // then put it on a new line (and split it up if it's too long).
                if (curLineLength + word.Length > width)
                {
                    // Only move down to a new line if we have text on the current line.
                    // Avoids situation where wrapped whitespace causes emptylines in text.
                    if (curLineLength > 0)
                    {
                        sb.Append(Environment.NewLine);
                        curLineLength = 0;
                    }

                    // Deal with the situation where the next word is extra-long.
                    while (word.Length > width)
                    {
                        // Take as much of the word as we can fit in one line.
                        sb.Append(word.Substring(0, width - 1) + "-");

                        // Trim that off the word and reduce the effective length.
                        word = word.Substring(width - 1);

                        // Start a new line.
                        sb.Append(Environment.NewLine);
                    }

                    // Remove leading whitespace from the word so the new line starts flush to the left.
                    word = word.TrimStart();
                }

                sb.Append(word);
                curLineLength += word.Length;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Splits at spaces, tabs and hyphens while keeping every character. A whitespace separator
        /// becomes its own token and a hyphen stays attached to the word before it, so "well-known
        /// cat" gives "well-", "known", " ", "cat". Adjacent separators or a trailing separator
        /// produce empty tokens. The result always holds at least one element.
        /// </summary>
        private static string[] Explode(string str, char[] splitChars)
        {
            var parts = new List<string>();
            int startIndex = 0;

            while (true)
            {
                int index = str.IndexOfAny(splitChars, startIndex);

                if (index == -1)
                {
                    parts.Add(str.Substring(startIndex));
                    return parts.ToArray();
                }

                string word = str.Substring(startIndex, index - startIndex);
                char nextChar = str.Substring(index, 1)[0];

                if (char.IsWhiteSpace(nextChar))
                {
                    parts.Add(word);
                    parts.Add(nextChar.ToString());
                }
                else
                {
                    parts.Add(word + nextChar);
                }

                startIndex = index + 1;
            }
        }

        /// <summary>
        /// Moves the form to the top-left of the primary coordinate space only when it is not fully
        /// inside a single screen's working area; otherwise its location is left as is.
        /// </summary>
        public static void SetFormLocation(Form form)
        {
            if (!IsCompletelyOnScreen(form)) // Set initial location
            {
                form.Location = new Point(0, 0);
            }
        }

        /// <summary>
        /// Each screen is tested separately, so a form that straddles two monitors fits in neither
        /// working area and counts as not on screen.
        /// </summary>
        static bool IsCompletelyOnScreen(Form form) // take into account multiscreen laptop vs laptop drives external monitor
        {
            foreach (var screen in Screen.AllScreens)
            {
                Rectangle formRectangle = new Rectangle(form.Left, form.Top, form.Width, form.Height);

                if (screen.WorkingArea.Contains(formRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        public static void ApplyProxySettings()
        {
            // Clearing first makes sure that turning the proxy off also removes a proxy set
            // earlier. The port is then cast to uint for ForceProxy.
            mDataModel.ClearProxy();
            if(bProxyEnabled)
            {
                mDataModel.ForceProxy(sProxyServer, (uint)iProxyPort, sProxyName, sProxyPass);
            }
        }

        /// <summary>
        /// Reports whether an entry whose display name starts with installerName is registered, and
        /// writes its install folder into installLocation; on failure installLocation ends up empty
        /// or null.
        /// </summary>
        public static bool GetJaltaTraInstallerLocation(string installerName, ref string installLocation)
        {
            var registry = new RegistryController();
            return registry.IsInstalled(installerName, ref installLocation);
        }
    }

    /// <summary>
    /// Looks up installed programs in the Uninstall keys under HKEY_LOCAL_MACHINE.
    /// </summary>
    class RegistryController
    {
        private const string DISPLAY_NAME = "DisplayName";
        private const string INSTALL_LOCATION = "InstallLocation";
        private const string REG_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        private const string REG_PATH_WOW64 = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\";

        /// <summary>
        /// Searches the WOW6432Node list first and the native list only when that gives nothing. An
        /// entry whose InstallLocation is missing yields null and so also falls through to the
        /// second list. The method returns true only for a non-empty location.
        /// </summary>
        public bool IsInstalled(string registryName, ref string installedLocation)
        {
            installedLocation = FindInRegistry(registryName, REG_PATH_WOW64);
            if (string.IsNullOrEmpty(installedLocation))
            {
                installedLocation = FindInRegistry(registryName, REG_PATH);
            }
            return !string.IsNullOrEmpty(installedLocation);
        }
        /// <summary>
        /// Returns the InstallLocation of the first subkey, in enumeration order, whose DisplayName
        /// starts with registryName. StartsWith here uses the default comparison, so it is
        /// case-sensitive. A missing Uninstall key or no match gives an empty string, while a match
        /// without InstallLocation gives null.
        /// </summary>
        private string FindInRegistry(string registryName, string registryPath)
        {
            var subKeys = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath)?.GetSubKeyNames();
            if (subKeys == null) return "";

            foreach (string subKeyName in subKeys)
            {
                string displayName = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath + subKeyName)?
                    .GetValue(DISPLAY_NAME)?.ToString();

                if (displayName != null && displayName.StartsWith(registryName))
                {
                    return Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath + subKeyName)?
                           .GetValue(INSTALL_LOCATION)?.ToString();
                }
            }
            return "";
        }
    }

    /// <summary>
    /// Nesting counter for suspending work: each Suspend must be balanced by a Resume. IsSuspended
    /// is true while any Suspend is still open.
    /// </summary>
    public class SuspendCounter
    {
        uint mSuspendCount = 0;
        public bool IsSuspended
        {
            get { return mSuspendCount != 0; }
        }

        public void Suspend() { mSuspendCount++; }

        /// <summary>
        /// Decrements without going below zero and returns true once the count is zero. For
        /// example, two Suspend calls followed by Resume return false, and a second Resume returns
        /// true. A Resume with nothing suspended also returns true.
        /// </summary>
        public bool Resume()
        {
            if (mSuspendCount > 0)
            {
                --mSuspendCount;
            }

            return (mSuspendCount == 0);
        }
    }
}
