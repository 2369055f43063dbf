/*
 * Moves BCF viewpoint data between BC_ViewPoint objects and Zoom.IssueAPI in both directions. The
 * Set* methods and SaveSnapshot* read a stored viewpoint and push its components, clipping planes,
 * annotations, dimensions, camera or image outward. AddComponents and the Get* methods pull the
 * API's current state into the viewpoint, and the Get* methods first empty the viewpoint's
 * existing items. Restoring components takes three calls in order: GetComponentGuidLists sorts
 * GUIDs into lists, FindComponents hands those lists to the API, and SetComponents then applies
 * visibility, colour and selection by list-type code and colour key only. Globals flags steer what
 * is saved, and UseClashIssueSettings overrides them for the length of one action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace BCF_Manager
{
    /// <summary>
    /// Holds only static helpers, so it has no fields; the shared state these methods read and
    /// write lives in Globals, the viewpoint passed in, and the current cursor.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class Utils
    {
        #region SetComponents

        /// <summary>
        /// SetComponents sends these values as plain ints to tell the API which list to act on.
        /// Renumbering a member changes the number the API receives.
        /// </summary>
        private enum ComponentsListType
        {
            VisibleComponents = 1,
            InvisibleComponents = 2,
            SelectedComponents = 3,
            ColoredComponents = 4
        }

        /// <summary>
        /// Walks every component once and appends its GUID to the caller's lists; nothing is
        /// cleared first, so callers pass empty lists. One GUID can land in several lists. For
        /// example, a visible, selected, red component goes into visible, selected and the red
        /// entry. A hidden component goes to the invisible list only if it is neither selected nor
        /// coloured, so a hidden selected component appears only in the selected list.
        /// </summary>
        internal static void GetComponentGuidLists(ref BC_ViewPoint viewpoint, ref List<string> selectedGuids, ref List<string> visibleGuids, ref List<string> invisibleGuids, ref Dictionary<string, List<string>> dictColored)
        {
            BC_Component component = null;
            string sGUID = string.Empty;

            // The do-while reads a component before it asks whether another exists, so the
            // iterator is started only when there is at least one component.
            if (viewpoint.GetNumberOfComponents() > 0)
            {
                // Iterate through all Components
                try
                {
                    viewpoint.MoveComponentIteratorToFirst();
                    do
                    {
                        // The inner try keeps one failing component from ending the walk. Its
                        // exception is reported and the loop moves to the next component.
                        try
                        {
                            component = null;
                            component = viewpoint.GetComponent();
                            if (component != null)
                            {
                                sGUID = string.Empty;
                                sGUID = component.GetIfcGlobalId();

                                // An empty or whitespace-only colour string counts as uncoloured,
                                // so no dictionary entry is made for it.
                                string colored = component.GetColor();
                                bool iscolored = !string.IsNullOrWhiteSpace(colored);
                                bool isSelected = component.IsSelected();

                                // Visibility is checked first and is exclusive. A visible
                                // component never reaches the invisible list, whatever its
                                // selection or colour.
                                if (component.IsVisible())
                                {
                                    visibleGuids.Add(sGUID);
                                }
                                else if (!isSelected && !iscolored)
                                {
                                    invisibleGuids.Add(sGUID);
                                }

                                if (isSelected)
                                {
                                    selectedGuids.Add(sGUID);
                                }

                                // Components are grouped by their exact colour string with the
                                // dictionary's default case-sensitive comparer. "FF0000" and
                                // "ff0000" therefore become two separate entries and cause two
                                // separate API calls later.
                                if (iscolored)
                                {
                                    // Color
                                    List<string> guids;
                                    if (dictColored.TryGetValue(colored, out guids))
                                    {
                                        guids.Add(sGUID);
                                    }
                                    else
                                    {
                                        List<string> newList = new List<string>();
                                        newList.Add(sGUID);
                                        dictColored.Add(colored, newList);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Globals.HandleException(ex);
                        }
                    } while (viewpoint.MoveComponentIteratorToNext() == true);
                }
                catch (Exception ex)
                {
                    // The outer catch handles failures in the iterator calls themselves, which end
                    // the whole walk. Lists already filled keep what they hold.
                    Globals.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Passes each non-empty list to the matching API find call and adds up the counts the
        /// calls return. Colours take one call per dictionary key. For example, 3 visible GUIDs, 2
        /// selected and {"FF0000": 4 GUIDs} make three calls, and the result is the sum of what the
        /// API reports for each.
        /// </summary>
        public static long FindComponents(ref BC_ViewPoint viewpoint, ref List<string> selectedGuids, ref List<string> visibleGuids, ref List<string> invisibleGuids, ref Dictionary<string, List<string>> dictColored)
        {
            var numberOfComponents = 0;

            // Visible components
            if (visibleGuids.Count > 0)
            {
                numberOfComponents += Zoom.IssueAPI.FindVisibleComponents(visibleGuids);
            }

            // Invisible components
            if (invisibleGuids.Count > 0)
            {
                numberOfComponents += Zoom.IssueAPI.FindInvisibleComponents(invisibleGuids);
            }

            // Selected components
            if (selectedGuids.Count > 0)
            {
                numberOfComponents += Zoom.IssueAPI.FindSelectedComponents(selectedGuids);
            }

            // Colored components
            if (dictColored.Count > 0)
            {
                // Each colour key travels with its own GUID list, which is how the API gets the
                // GUIDs that SetComponents later refers to by colour key alone.
                foreach (KeyValuePair<string, List<string>> entry in dictColored)
                {
                    numberOfComponents += Zoom.IssueAPI.FindColoredComponents(entry.Key, entry.Value);
                }
            }

            return numberOfComponents;
        }

        /// <summary>
        /// Passes no GUIDs itself, only counts, list-type codes and colour keys, so FindComponents
        /// must run first with the same lists. At most one visibility call is made. The visible
        /// list wins over the invisible one, and when both are empty the visible-mode call is still
        /// issued.
        /// </summary>
        public static int SetComponents(ref BC_ViewPoint viewpoint, ref List<string> selectedGuids, ref List<string> visibleGuids, ref List<string> invisibleGuids, ref Dictionary<string, List<string>> dictColored)
        {
            var countComponents = 0;
            // The invisible branch passes the negation of this flag, false, while both other
            // branches pass true.
            bool modifycurrentselection = true;

            // Visible components
            if (visibleGuids.Count > 0)
            {
                Zoom.IssueAPI.SetComponentsVisibility(modifycurrentselection, (int)ComponentsListType.VisibleComponents);
            }
            else if (invisibleGuids.Count > 0)  // Invisible components
            {
                Zoom.IssueAPI.SetComponentsVisibility(!modifycurrentselection, (int)ComponentsListType.InvisibleComponents);
            }
            else    // Show all components
            {
                Zoom.IssueAPI.SetComponentsVisibility(modifycurrentselection, (int)ComponentsListType.VisibleComponents);
            }

            // Colored components
            if (Globals.showComponentColor)
            {
                foreach (string colour in dictColored.Keys)
                {
                    Zoom.IssueAPI.SetComponentsColour(colour);
                }
            }

            // Selected components
            if (selectedGuids.Count > 0)
            {
                Zoom.IssueAPI.SetSelectedComponents((int)ComponentsListType.SelectedComponents);
            }

            return countComponents;
        }
        #endregion

        /// <summary>
        /// Reads the components currently in the API, filtered by the Globals link option, and
        /// writes them into the viewpoint. The user may be asked first. It returns true whenever no
        /// exception occurs, including when the user declines, the list is empty or nothing matches
        /// the link option.
        /// </summary>
        public static bool AddComponents(ref BC_ViewPoint viewpoint)
        {
            bool sucess = false;
            /**
             * Add components of viewpoint 
             **/
            try
            {
                bool confirm = true;
                // At most one of visibleOnly and selectedOnly can be true because both compare the
                // same sLinkObjects value. With COMPONENT_OPTION_NONE both are false and the API
                // is asked for all components.
                bool visibleOnly = (Globals.sLinkObjects == Globals.COMPONENT_OPTION_VISIBLE);
                bool selectedOnly = (Globals.sLinkObjects == Globals.COMPONENT_OPTION_SELECTED);
                bool saveselected = Globals.bSaveSelected;
                bool saveColor = Globals.saveComponentColor;

                Zoom.Issues.ManagedBcComponent[] components = Zoom.IssueAPI.GetComponents(visibleOnly, selectedOnly, saveselected, saveColor);

                // The size limits are checked only when bAskSaveManyComponents is set. Otherwise
                // every component returned is saved without a prompt.
                if (Globals.bAskSaveManyComponents == true)
                {
                    // Either upper limit is enough to refuse. With a UI limit of 5000 and a
                    // data-model limit of 3000, 4000 components are refused with an information
                    // box and no choice.
                    if (components.Length > Globals.uiNrComponentsToSaveUpperLimit || components.Length > Globals.mDataModel.GetNumberOfComponentsInViewpointUpperLimit())
                    {
                        MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_TOO_MANY_ELEMENTS_TO_VIEWPOINT),
                                          Globals.GUI_JALTATRA_BCF_MANAGER,
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Information);
                        confirm = false;
                    }
                    else if (components.Length > Globals.uiNrComponentsToSaveWarnLimit || components.Length > Globals.mDataModel.GetNumberOfComponentsInViewpointWarnLimit())
                    {
                        if (MessageBox.Show(PRIVIVEX.Localization.GetText(Globals.TEXT_ALL_ELEMENTS_TO_VIEWPOINT, PRIVIVEX.Localization.GetText(Globals.GUI_NO)),
                                            Globals.GUI_JALTATRA_BCF_MANAGER,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question) == DialogResult.No)
                        {
                            confirm = false;
                        }
                    }
                }

                if (confirm == true && components.Length > 0)
                {
                    // Capacity is set to the exact component count before any CreateComponent
                    // call.
                    viewpoint.SetMaxNumberOfComponents((uint)components.Length);

                    // In visible-only mode, colour and selection are taken exactly as returned,
                    // because the API was already asked with the saveColor and saveselected flags.
                    if (visibleOnly)
                    {
                        foreach (var component in components)
                        {
                            viewpoint.CreateComponent(component.IfcGuid, component.HexColour, component.Selected, true);
                        }
                    }
                    else
                    {
                        // In the other modes, colour is blanked unless saveComponentColor is set,
                        // and selection is kept only when bSaveSelected is also set. The last
                        // CreateComponent argument is false for NONE and true for SELECTED. Any
                        // other sLinkObjects value creates no components.
                        if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_NONE)
                        {
                            foreach (var component in components)
                            {
                                viewpoint.CreateComponent(component.IfcGuid, Globals.saveComponentColor ? component.HexColour : "", component.Selected && Globals.bSaveSelected, false);
                            }
                        }
                        else if (Globals.sLinkObjects == Globals.COMPONENT_OPTION_SELECTED)
                        {
                            foreach (var component in components)
                            {
                                viewpoint.CreateComponent(component.IfcGuid, Globals.saveComponentColor ? component.HexColour : "", component.Selected && Globals.bSaveSelected, true);
                            }
                        }
                    }
                }
                sucess = true;
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
            return sucess;
        }

        /// <summary>
        /// Copies every clipping plane from the viewpoint into one array and hands it to the API in
        /// a single call. When the viewpoint has no planes the API is not called at all.
        /// </summary>
        public static void SetClippingPlanes(ref BC_ViewPoint viewpoint)
        {
            try
            {
                var numberOfPlanes = viewpoint.GetNumberOfClippingPlanes();
                if (numberOfPlanes > 0)
                {
                    var clippingplanes = new Zoom.Issues.ManagedBcClippingPlane[numberOfPlanes];

                    for (uint index = 0; index < numberOfPlanes; ++index)
                    {
                        var plane = viewpoint.GetClippingPlaneByIndex(index);
                        var direction = plane.GetDirection();
                        var location = plane.GetLocation();
                        // The direction is negated here, and GetClippingPlanes negates it again on
                        // the way back, so a round trip keeps the sign. A stored direction (0,0,1)
                        // is sent as (0,0,-1). Coordinates are narrowed from double to float.
                        clippingplanes[index] = new Zoom.Issues.ManagedBcClippingPlane((float)-direction.GetX(), (float)-direction.GetY(), (float)-direction.GetZ(),
                                                                (float)location.GetX(), (float)location.GetY(), (float)location.GetZ());
                    }
                    Zoom.IssueAPI.SetClippingPlanes(clippingplanes);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }
        
        /// <summary>
        /// Rebuilds each annotation field by field as an API annotation and sends the whole array
        /// in one call. When there are no annotations the API is not called.
        /// </summary>
        public static void SetAnnotations(ref BC_ViewPoint viewpoint)
        {
            try
            {
                var numberOfAnnotations = viewpoint.GetNumberOfAnnotations();
                if (numberOfAnnotations > 0)
                {
                    var annotations = new Zoom.Issues.ManagedBcAnnotation[numberOfAnnotations];

                    for (uint index = 0; index < numberOfAnnotations; ++index)
                    {
                        var annotation = viewpoint.GetAnnotationByIndex(index);
                        var normal = annotation.GetNormal();
                        var origin = annotation.GetOrigin();
                        var width = annotation.GetWidthPoint();
                        var height = annotation.GetHeightPoint();
                        // Type, line type and end symbols are cast between the viewpoint's uint
                        // codes and the API enums by number. GetAnnotations casts back the same
                        // way, so both sides must use the same numbering.
                        var type = (Zoom.Issues.ManagedBcAnnotationType)annotation.GetAnnotationType();
                        var color = annotation.GetColor();
                        var newannotation = new Zoom.Issues.ManagedBcAnnotation(
                                normal.GetX(), normal.GetY(), normal.GetZ(),
                                origin.GetX(), origin.GetY(), origin.GetZ(),
                                width.GetX(), width.GetY(), width.GetZ(),
                                height.GetX(), height.GetY(), height.GetZ(),
                                type,
                                annotation.GetLineWidth(),
                                annotation.GetColor(),
                                (Zoom.Issues.ManagedBcLineType)annotation.GetLineType(),
                                (Zoom.Issues.ManagedBcArrowEndType)annotation.GetLineStartPointSymbol(),
                                (Zoom.Issues.ManagedBcArrowEndType)annotation.GetLineEndPointSymbol())
                            { Text = annotation.GetText(), CharWidth = annotation.GetCharacterWidth() };
                        annotations[index] = newannotation;
                    }
                    Zoom.IssueAPI.SetAnnotations(annotations);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Converts each viewpoint dimension into an API dimension. Each dimension has two end
        /// points, each with a point, normal, vector and type, plus an up vector and a
        /// direction-to-camera vector. All dimensions are sent together in one call, and the API is
        /// not called when there are none.
        /// </summary>
        public static void SetDimensions(ref BC_ViewPoint viewpoint)
        {
            try
            {
                var numberOfDimensions = viewpoint.GetNumberOfDimensions();
                if (numberOfDimensions > 0)
                {
                    var dimensions = new Zoom.Issues.ManagedBcDimension[numberOfDimensions];

                    for (uint index = 0; index < numberOfDimensions; ++index)
                    {
                        var dimension = viewpoint.GetDimensionByIndex(index);
                        var newDimension = new Zoom.Issues.ManagedBcDimension();
                        BC_3DPoint point;

                        // A
                        point = dimension.GetFirstPoint();
                        var pointNewDimA = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        point = dimension.GetFirstNormal();
                        var normalNewDimA = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        point = dimension.GetFirstVector();
                        var vectorNewDimA = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        var typeNewDimA = (Zoom.Issues.ManagedBcDimensionPointType)dimension.GetFirstType();

                        var dimA = new Zoom.Issues.ManagedBcDimensionPoint(pointNewDimA, normalNewDimA, vectorNewDimA, typeNewDimA);

                        // B
                        point = dimension.GetSecondPoint();
                        var pointNewDimB = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        point = dimension.GetSecondNormal();
                        var normalNewDimB = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        point = dimension.GetSecondVector();
                        var vectorNewDimB = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        var typeNewDimB = (Zoom.Issues.ManagedBcDimensionPointType)dimension.GetSecondType();

                        var dimB = new Zoom.Issues.ManagedBcDimensionPoint(pointNewDimB, normalNewDimB, vectorNewDimB, typeNewDimB);

                        // additional
                        point = dimension.GetUpVector();
                        var upNewDim = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        point = dimension.GetDirToCameraVector();
                        var dirNewDim = new Zoom.Issues.ManagedBcPoint(point.GetX(), point.GetY(), point.GetZ());

                        // dimension

                        newDimension.A = dimA;
                        newDimension.B = dimB;
                        newDimension.PointToPoint = dimension.GetIsPointToPoint();
                        newDimension.Up = upNewDim;
                        newDimension.DirToCamera = dirNewDim;
                        // Line width, text height and symbol height are narrowed from double to
                        // float.
                        newDimension.Width = (float)dimension.GetLineWidth();
                        newDimension.TextHeight = (float)dimension.GetTextHeight();
                        newDimension.Color = dimension.GetColor();
                        // Only the first point's symbol is carried over. GetDimensions writes
                        // EndType into both the first and second symbols, so after a round trip
                        // both ends use the first point's symbol.
                        newDimension.EndType = (Zoom.Issues.ManagedBcArrowEndType)dimension.GetFirstPointSymbol();
                        newDimension.EndPointSymbolHeight = (float)dimension.GetEndPointSymbolHeight(); ;

                        dimensions[index] = newDimension;
                    }
                    Zoom.IssueAPI.SetDimensions(dimensions);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }
        }

        /// <summary>
        /// Treats two points as equal when every axis differs by less than 0.00001. (1,2,3) and
        /// (1.000005,2,3) match, while (1.00002,2,3) does not.
        /// </summary>
        private static bool IsSamePoint(BC_3DPoint point1, BC_3DPoint point2)
        {
            bool isSamePoint = false;

            if (Math.Abs(point1.GetX() - point2.GetX()) < 0.00001 &&
                    Math.Abs(point1.GetY() - point2.GetY()) < 0.00001 &&
                    Math.Abs(point1.GetZ() - point2.GetZ()) < 0.00001)
            {
                isSamePoint = true;
            }
            return isSamePoint;
        }

        /// <summary>
        /// Returns true only when the end point of line1 coincides with either end of line2 and
        /// with either end of line3. The start point of line1 is never tested, so the order of the
        /// arguments matters.
        /// </summary>
        private static bool IsArrow(BC_Line line1, BC_Line line2, BC_Line line3)
        {
            bool isArrow = false;

            // Test if line1 endPoint is a point in line2 and line3
            BC_3DPoint endPoint = line1.GetEndPoint();
            if (IsSamePoint(endPoint, line2.GetStartPoint()) ||
                IsSamePoint(endPoint, line2.GetEndPoint()))
            {
                if (IsSamePoint(endPoint, line3.GetStartPoint()) ||
                    IsSamePoint(endPoint, line3.GetEndPoint()))
                {
                    isArrow = true;
                }
            }

            return isArrow;
        }

        /// <summary>
        /// Replaces the viewpoint's clipping planes with the API's current ones, up to the data
        /// model's maximum.
        /// </summary>
        public static bool GetClippingPlanes(ref BC_ViewPoint viewpoint)
        {
            bool sucess = false;

            /**
             * Get Clipping Planes of Viewpoint
             **/
            try
            {
                // New viewpoint and clipping planes
                uint numberOfClippingPlanes = viewpoint.GetNumberOfClippingPlanes();
                // The count is read before the loop, and index 0 is removed each time because
                // every removal shifts the remaining planes down. Removing at index i would skip
                // planes.
                for (uint i = 0; i < numberOfClippingPlanes; i++)
                {
                    viewpoint.RemoveClippingPlaneByIndex(0);
                }

                var clippingPlanes = Zoom.IssueAPI.GetClippingPlanes();
                var maxsize = Globals.mDataModel.GetMaxNumberOfClippingPlanesInViewpoint();
                // Both bounds apply. If the API reports 8 planes and the maximum is 6, only the
                // first 6 are stored.
                for (uint i = 0; i < clippingPlanes.Length && i < maxsize; ++i)
                {
                    var plane = clippingPlanes[i];
                    var point = new BC_3DPoint(plane.PointX, plane.PointY, plane.PointZ);
                    // The normal is negated to undo the negation made in SetClippingPlanes.
                    var direction = new BC_3DPoint(-plane.NormalX, -plane.NormalY, -plane.NormalZ);
                    viewpoint.CreateClippingPlane(direction, point);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }

            return sucess;
        }

        /// <summary>
        /// Empties the viewpoint's annotations, then recreates them from the API, up to the data
        /// model's maximum.
        /// </summary>
        public static bool GetAnnotations(ref BC_ViewPoint viewpoint)
        {
            bool sucess = false;

            /**
             * Get Annotations of Viewpoint
             **/
            try
            {
                var annotationsCount = viewpoint.GetNumberOfAnnotations();
                for (uint i = 0; i < annotationsCount; i++)
                {
                    // Always removes index 0, for the same reason as the clipping-plane loop: each
                    // removal shifts the rest down.
                    viewpoint.RemoveAnnotationByIndex(0);
                }

                var annotations = Zoom.IssueAPI.GetAnnotations();
                var maxsize = Globals.mDataModel.GetMaxNumberOfAnnotationsInViewpoint();
                for (uint i = 0; i < annotations.Length && i < maxsize; ++i)
                {
                    var annotation = annotations[i];
                    var normal = new BC_3DPoint(annotation.Normal.X, annotation.Normal.Y, annotation.Normal.Z);
                    var origin = new BC_3DPoint(annotation.Origin.X, annotation.Origin.Y, annotation.Origin.Z);
                    var width = new BC_3DPoint(annotation.WidthPoint.X, annotation.WidthPoint.Y, annotation.WidthPoint.Z);
                    var height = new BC_3DPoint(annotation.HeightPoint.X, annotation.HeightPoint.Y, annotation.HeightPoint.Z);
                    var newAnnotation = viewpoint.CreateAnnotation(normal, origin, width, height,
                                                                   (uint)annotation.BcType,
                                                                   annotation.LineWidth,
                                                                   annotation.Color);
                    // When CreateAnnotation returns null, the line and text settings for that
                    // annotation are skipped and the loop goes on to the next one.
                    if (newAnnotation != null)
                    {
                        newAnnotation.SetLineParameters((uint)annotation.LineType,
                                                        (uint)annotation.LineStartSymbol,
                                                        (uint)annotation.LineEndSymbol);
                        newAnnotation.SetTextParameters(annotation.Text, annotation.CharWidth);
                    }
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }

            return sucess;

        }

        /// <summary>
        /// Empties the viewpoint's dimensions, then rebuilds each API dimension in three steps:
        /// first point, second point, then the remaining parameters, up to the data model's
        /// maximum.
        /// </summary>
        public static bool GetDimensions(ref BC_ViewPoint viewpoint)
        {
            bool sucess = false;

            /**
             * Get Dimensions of Viewpoint
             **/
            try
            {
                var dimensionsCount = viewpoint.GetNumberOfDimensions();
                for (uint i = 0; i < dimensionsCount; i++)
                {
                    // Removes index 0 each time so that every existing dimension is cleared
                    // despite the shifting indices.
                    viewpoint.RemoveDimensionByIndex(0);
                }

                var dimensions = Zoom.IssueAPI.GetDimensions();
                var maxsize = Globals.mDataModel.GetMaxNumberOfDimensionsInViewpoint();
                for (uint i = 0; i < dimensions.Length && i < maxsize; ++i)
                {
                    var dimension = dimensions[i];
                    var newDimension = viewpoint.CreateDimension();
                    BC_3DPoint point = null;
                    BC_3DPoint normal = null;
                    BC_3DPoint vector = null;

                    // The same three locals are reused for point B. This is safe because
                    // CreatePoint always assigns a new BC_3DPoint, so the values passed to
                    // SetFirstPoint are not overwritten.
                    CreatePoint(dimension.A.Normal, out normal);
                    CreatePoint(dimension.A.Point, out point);
                    CreatePoint(dimension.A.Vector, out vector);
                    newDimension.SetFirstPoint(point, normal, vector, (uint)dimension.A.Type);

                    CreatePoint(dimension.B.Normal, out normal);
                    CreatePoint(dimension.B.Point, out point);
                    CreatePoint(dimension.B.Vector, out vector);
                    newDimension.SetSecondPoint(point, normal, vector, (uint)dimension.B.Type);

                    BC_3DPoint upPoint = null;
                    BC_3DPoint dirPoint = null;
                    CreatePoint(dimension.Up, out upPoint);
                    CreatePoint(dimension.DirToCamera, out dirPoint);

                    // EndType is passed for both end symbols, because the API dimension holds only
                    // one end type.
                    newDimension.SetAdditionalParameters(dimension.PointToPoint, upPoint, dirPoint,
                                                         dimension.Color, dimension.Width, dimension.TextHeight,
                                                         (uint)dimension.EndType, (uint)dimension.EndType,
                                                         dimension.EndPointSymbolHeight);
                }
            }
            catch (Exception e)
            {
                Globals.HandleException(e);
            }

            return sucess;

        }

        /// <summary>
        /// Copies the API point's three coordinates into a new BC_3DPoint and returns it through
        /// the out parameter.
        /// </summary>
        private static void CreatePoint(Zoom.Issues.ManagedBcPoint pointIn, out BC_3DPoint pointOut)
        {
            pointOut = new BC_3DPoint(pointIn.X, pointIn.Y, pointIn.Z);
        }

        /// <summary>
        /// Shows a wait cursor and reads the camera of the viewpoint's projection type. It then
        /// sends either a perspective or an orthographic camera to the API, with optional
        /// animation, and restores the default cursor at the end.
        /// </summary>
        public static bool SetCamera(ref BC_ViewPoint viewpoint, bool animateCamera)
        {
            Cursor.Current = Cursors.WaitCursor;

            float camVecX = 0.0f;
            float camVecY = 0.0f;
            float camVecZ = 0.0f;

            float camDirX = 0.0f;
            float camDirY = 0.0f;
            float camDirZ = 0.0f;

            float camUpVecX = 0.0f;
            float camUpVecY = 0.0f;
            float camUpVecZ = 0.0f;

            float camFov = 60.0f;
            float camViewToWorld = 10.0f;

            uint projectionType = viewpoint.GetProjectionType();
            bool isPerspectiveCamera = false;

            // The projection type is an index, and it is resolved to a label through the active
            // project in the data model.
            var projectionTypeLabel = Globals.mDataModel.GetActiveProject().GetProjectionTypeLabelByIndex(projectionType);

            // Both sides are lower-cased, so "ORTHOGONAL" also matches. Any other label, including
            // an unknown one, is treated as a perspective camera.
            if (projectionTypeLabel.ToLowerInvariant() == "Orthogonal".ToLowerInvariant())
            {
                isPerspectiveCamera = false;

                camVecX = (float)viewpoint.GetOrthogonalCameraViewPoint().GetX();
                camVecY = (float)viewpoint.GetOrthogonalCameraViewPoint().GetY();
                camVecZ = (float)viewpoint.GetOrthogonalCameraViewPoint().GetZ();
                camDirX = (float)viewpoint.GetOrthogonalCameraDirection().GetX();
                camDirY = (float)viewpoint.GetOrthogonalCameraDirection().GetY();
                camDirZ = (float)viewpoint.GetOrthogonalCameraDirection().GetZ();
                camUpVecX = (float)viewpoint.GetOrthogonalCameraUpVector().GetX();
                camUpVecY = (float)viewpoint.GetOrthogonalCameraUpVector().GetY();
                camUpVecZ = (float)viewpoint.GetOrthogonalCameraUpVector().GetZ();
                camViewToWorld = (float)viewpoint.GetOrthogonalCameraViewToWorldScale();
            }
            else // Perspective Camera
            {
                isPerspectiveCamera = true;

                camVecX = (float)viewpoint.GetPerspectiveCameraViewPoint().GetX();
                camVecY = (float)viewpoint.GetPerspectiveCameraViewPoint().GetY();
                camVecZ = (float)viewpoint.GetPerspectiveCameraViewPoint().GetZ();
                camDirX = (float)viewpoint.GetPerspectiveCameraDirection().GetX();
                camDirY = (float)viewpoint.GetPerspectiveCameraDirection().GetY();
                camDirZ = (float)viewpoint.GetPerspectiveCameraDirection().GetZ();
                camUpVecX = (float)viewpoint.GetPerspectiveCameraUpVector().GetX();
                camUpVecY = (float)viewpoint.GetPerspectiveCameraUpVector().GetY();
                camUpVecZ = (float)viewpoint.GetPerspectiveCameraUpVector().GetZ();
                // Only the perspective branch reads a field of view, and only the orthogonal
                // branch reads a view-to-world scale, so each API call gets the value its branch
                // loaded.
                camFov = (float)viewpoint.GetPerspectiveCameraFieldOfView();
            }

            if (isPerspectiveCamera)
            {
                try
                {
                    Zoom.IssueAPI.SetPerspectiveCamera(camVecX, camVecY, camVecZ, camDirX, camDirY, camDirZ, camUpVecX, camUpVecY, camUpVecZ, camFov, animateCamera);
                }
                catch (Exception e)
                {
                    Globals.HandleException(e);
                }
            }
            else
            {
                try
                {
                    // The view-to-world scale is doubled before it is sent. A stored scale of 10
                    // reaches the API as 20.
                    Zoom.IssueAPI.SetOrthographicCamera(camVecX, camVecY, camVecZ, camDirX, camDirY, camDirZ, camUpVecX, camUpVecY, camUpVecZ, camViewToWorld * 2.0f, animateCamera);

                }
                catch (Exception e)
                {
                    Globals.HandleException(e);
                }
            }
            bool sucess = false;
            Cursor.Current = Cursors.Default;
            return sucess;
        }



        /// <summary>
        /// Stores a fresh screenshot in the viewpoint's snapshot. When the screenshot call returns
        /// null, the snapshot is left as it was.
        /// </summary>
        public static void SaveSnapshot(ref BC_ViewPoint viewpoint)
        {
            BC_SnapShot snapshot = viewpoint.GetSnapShot();

            byte[] imageData = App_Interface.CreateScreenshot();

            if (imageData != null)
            {
                snapshot.SetImage(imageData, (uint)imageData.Length);
            }
        }

        /// <summary>
        /// Same as SaveSnapshot, but takes a screenshot already captured in a batch, chosen by
        /// index. A null result again leaves the snapshot unchanged.
        /// </summary>
        public static void SaveSnapshotFromBatch(ref BC_ViewPoint viewpoint, uint screenshotIndex)
        {
            BC_SnapShot snapshot = viewpoint.GetSnapShot();

            byte[] imageData = App_Interface.GetScreenShotFromBatch(screenshotIndex);

            if (imageData != null)
            {
                snapshot.SetImage(imageData, (uint)imageData.Length);
            }
        }

        /// <summary>
        /// Runs the action with clash-issue settings: visible components only, with selection and
        /// colour saved. Afterwards the three Globals values are put back. The restore runs only
        /// when the action returns normally; if it throws, the exception propagates with the clash
        /// settings still in place.
        /// </summary>
        public static void UseClashIssueSettings(Action functionToExecuteWithClashIssueSettings)
        {
            var oldLinkObjects = Globals.sLinkObjects;
            var oldSaveSelected = Globals.bSaveSelected;
            var oldSaveColor = Globals.saveComponentColor;

            // These are the flags that AddComponents reads, so an AddComponents call inside the
            // action takes the visible-only path with colour and selection kept.
            Globals.sLinkObjects = Globals.COMPONENT_OPTION_VISIBLE;
            Globals.bSaveSelected = true;
            Globals.saveComponentColor = true;

            functionToExecuteWithClashIssueSettings();

            Globals.sLinkObjects = oldLinkObjects;
            Globals.bSaveSelected = oldSaveSelected;
            Globals.saveComponentColor = oldSaveColor;
        }
    }
}
