/*
 * Builds one shared ImageList of model-tree icons from the project's embedded resources and hands
 * it to the instance, types and clash-results tree views, so an integer image index means the same
 * picture in all three. Each icon is looked up by joining a base resource name with a suffix that
 * depends on the window, and selected variants add a further "_Yellow" ending. An icon's position
 * in the list is the only thing that ties it to its index, so the order of the Add calls is the
 * contract the trees rely on. The rest of this part of the form is a set of accessors that hand
 * out its panel, tree views, SmartView toolbar items and child forms to other code.
 */
using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using AlleTro.Events;

namespace AlleTro
{
    public partial class MainIfcForm : Form, INotifyActivatableRegionChangedEvent
    {
        /// <summary>
        /// Fills the list in three runs and then sizes and attaches it. The 126 normal icons take
        /// indices 0 to 125, the 116 selected ("_Yellow") icons take 126 to 241, and six extras
        /// take 242 to 247. ImageList assigns indices by insertion order, so inserting or removing
        /// any line shifts every later index, while an icon appended at the end leaves all existing
        /// indices unchanged. The method reads this.Handle, and in WinForms that creates the form's
        /// window handle if it does not exist yet.
        /// </summary>
        private void InitIfcIconList()
        {
            // The suffix goes after every base name and before "_Yellow", so this single call
            // picks the resource variant for all 248 lookups. For example, the wall key is
            // "BuildingElements_Wall" + suffix for the normal icon and "BuildingElements_Wall" +
            // suffix + "_Yellow" for the selected one.
            string suffix = Helpers.IconHelper.GetIconSuffix(this.Handle);

            // Every lookup goes through the project's generated resource manager. GetObject
            // returns null when no resource has the given name, and the as-cast also gives null
            // when the resource is not an Image, so each composed name has to match an existing
            // image resource.
            System.Resources.ResourceManager man = Properties.Resources.ResourceManager;
            // A new list is built on each call, and it replaces whatever list the three tree views
            // held before.
            ImageList ifcIconList = new ImageList();
            ifcIconList.TransparentColor = System.Drawing.Color.Transparent;
            //1
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Wall" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Column" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Beam" + suffix) as System.Drawing.Image);
            // CurtainWall is index 3 here, but its selected form is the first entry of the
            // selected run, at 126.
            ifcIconList.Images.Add(man.GetObject("BuildingElements_CurtainWall" + suffix) as System.Drawing.Image);
            //5
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Door" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Object" + suffix) as System.Drawing.Image);
            // Roof is index 6 here and 127 among the selected icons. The gap between the two is
            // not the same for every icon.
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Roof" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Pile" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Stairs" + suffix) as System.Drawing.Image);
            //10
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Ceiling" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Window" + suffix) as System.Drawing.Image);
            // Slab is index 11 here and 128 among the selected icons, while Wall goes from 0 to
            // 129. No single offset turns a normal index into a selected one.
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Slab" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Ramp" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Railing" + suffix) as System.Drawing.Image);
            //15
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Footing" + suffix) as System.Drawing.Image);
            // Container icons start here: Folder at 15, then Systems 16, Groups 17, Storey 18,
            // Site 19, Building 20 and Zone 21. None of these seven has a selected variant in the
            // yellow run below.
            ifcIconList.Images.Add(man.GetObject("Containers_Folder" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_Systems" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_Groups" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_Storey" + suffix) as System.Drawing.Image);
            //20
            ifcIconList.Images.Add(man.GetObject("Containers_Site" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_Building" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_Zone" + suffix) as System.Drawing.Image);
            // Component elements take indices 22 to 26 here. Tendon, TendonAnchor and
            // ReinforcingMesh use the same resource prefix but are appended much later, at 104 to
            // 106.
            ifcIconList.Images.Add(man.GetObject("ComponentElements_BuildingElementPart" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_DiscreteAccessory" + suffix) as System.Drawing.Image);
            //25
            ifcIconList.Images.Add(man.GetObject("ComponentElements_ReinforcingBar" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_Fastener" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_VibrationIsolator" + suffix) as System.Drawing.Image);
            // Distribution elements run from Actuator at 27 to WasteTerminal at 93. Within that
            // run, Duct is at 46, FlowSegment at 65, Gutter at 81 and Pipe at 80, and the selected
            // run places all four much earlier than their normal order would suggest.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Actuator" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AirTerminalBox" + suffix) as System.Drawing.Image);
            //30
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AirTerminal" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AirToAirHeatRecovery" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Alarm" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Boiler" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CableCarrier" + suffix) as System.Drawing.Image);
            //35
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Cable" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Chiller" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Coil" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Compressor" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Condenser" + suffix) as System.Drawing.Image);
            //40
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Controller" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CooledBeam" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CoolingTower" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Damper" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionChamberElement" + suffix) as System.Drawing.Image);
            //45
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionElement" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionFlowElement" + suffix) as System.Drawing.Image);
            // Duct is index 46 as a normal icon and 130 as a selected one, because the selected
            // run lists it fifth.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Duct" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DuctFitting" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DuctSilencer" + suffix) as System.Drawing.Image);
            //50
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricAppliance" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricDistributionPoint" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricFlowStorageDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricGenerator" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricHeater" + suffix) as System.Drawing.Image);
            //55
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricMotor" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_EnergyConversionDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricTimeControl" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_EvaporativeTower" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Evaporator" + suffix) as System.Drawing.Image);
            //60
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Fan" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Filter" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FireSuppressionTerminal" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowController" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowInstrument" + suffix) as System.Drawing.Image);
            //65
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowMeter" + suffix) as System.Drawing.Image);
            // FlowSegment is index 65 here and 131 among the selected icons.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowSegment" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowMovingDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowStorageDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowTreatmentDevice" + suffix) as System.Drawing.Image);
            //70
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowFitting" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowTerminal" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_GasTerminal" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_HeatExchanger" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Humidifier" + suffix) as System.Drawing.Image);
            //75
            ifcIconList.Images.Add(man.GetObject("DistributionElements_JunctionBox" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Lamp" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_LightFixture" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_MotorConnection" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Outlet" + suffix) as System.Drawing.Image);
            //80
            ifcIconList.Images.Add(man.GetObject("DistributionElements_PipeFitting" + suffix) as System.Drawing.Image);
            // Pipe is index 80 and Gutter, on the next line, is 81. Their selected forms are 133
            // and 132, which is the reverse order.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Pipe" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Gutter" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ProtectiveDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Pump" + suffix) as System.Drawing.Image);
            //85
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SanitaryTerminal" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Sensor" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SpaceHeater" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_StackTerminal" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SwitchingDevice" + suffix) as System.Drawing.Image);
            //90
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Tank" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_TubeBundle" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_UnitaryEquipment" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Valve" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_WasteTerminal" + suffix) as System.Drawing.Image);
            //95
            ifcIconList.Images.Add(man.GetObject("ElementAssembly_Assembly" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("FeatureElement_Opening" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("FurnishingElement_Furniture" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("SpacialStructure_Space" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("TransportElement_Elevator" + suffix) as System.Drawing.Image);
            //100
            ifcIconList.Images.Add(man.GetObject("TransportElement_TransportElement" + suffix) as System.Drawing.Image);
            // Grid is at 100 and is followed by DistributionCircuit 101, CivilElements 102 and
            // LocalFile_Loaded 103. Grid has a selected form, but the three after it do not.
            ifcIconList.Images.Add(man.GetObject("Extra_Grid" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_DistributionCircuit" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("Containers_CivilElements" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("LocalFile_Loaded" + suffix) as System.Drawing.Image);
            //105
            ifcIconList.Images.Add(man.GetObject("ComponentElements_Tendon" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_TendonAnchor" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_ReinforcingMesh" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Transformer" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AudioVisualAppliance" + suffix) as System.Drawing.Image);
            //110
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Burner" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CableCarrierFitting" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Chimney" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Member" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Covering" + suffix) as System.Drawing.Image);
            //115
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionControlElement" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Interceptor" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SolarDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ProtectiveDeviceTrippingUnit" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Engine" + suffix) as System.Drawing.Image);
            //120
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Plate" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_ShadingDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_MedicalDevice" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_UnitaryControlElement" + suffix) as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("GeographicElement_GeographicElement" + suffix) as System.Drawing.Image);
            //125
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricDistributionBoard" + suffix) as System.Drawing.Image);
            // This is the last normal icon, at index 125. The normal run holds 126 entries, so the
            // first selected icon lands at 126.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CommunicationsAppliance" + suffix) as System.Drawing.Image);

            //Selected icons
            ifcIconList.Images.Add(man.GetObject("BuildingElements_CurtainWall" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Roof" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Slab" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Wall" + suffix + "_Yellow") as System.Drawing.Image);
            // Duct, FlowSegment, Gutter and Pipe take indices 130 to 133 here. They are then left
            // out where they would otherwise appear further down; for example, DuctFitting
            // directly follows DistributionFlowElement.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Duct" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowSegment" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Gutter" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Pipe" + suffix + "_Yellow") as System.Drawing.Image);
            // Space takes 134. From Column at 135 onward, the run follows the normal list's order
            // but skips the icons already placed above and every icon that has no selected form.
            ifcIconList.Images.Add(man.GetObject("SpacialStructure_Space" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Column" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Beam" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Door" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Object" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Pile" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Stairs" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Ceiling" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Window" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Ramp" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Railing" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Footing" + suffix + "_Yellow") as System.Drawing.Image);
            // Component elements resume at 146. The seven container icons that sit between Footing
            // and BuildingElementPart in the normal run are skipped because they have no selected
            // variant.
            ifcIconList.Images.Add(man.GetObject("ComponentElements_BuildingElementPart" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_DiscreteAccessory" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_ReinforcingBar" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_Fastener" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_VibrationIsolator" + suffix + "_Yellow") as System.Drawing.Image);
            // Actuator at 151 starts the distribution elements of the selected run. Their order
            // matches the normal run, except that the four flow icons placed earlier are left out.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Actuator" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AirTerminalBox" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AirTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AirToAirHeatRecovery" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Alarm" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Boiler" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CableCarrier" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Cable" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Chiller" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Coil" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Compressor" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Condenser" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Controller" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CooledBeam" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CoolingTower" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Damper" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionChamberElement" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionElement" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionFlowElement" + suffix + "_Yellow") as System.Drawing.Image);
            // DuctFitting at 170 comes straight after DistributionFlowElement because the selected
            // Duct already sits at 130.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DuctFitting" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DuctSilencer" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricAppliance" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricDistributionPoint" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricFlowStorageDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricGenerator" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricHeater" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricMotor" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_EnergyConversionDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricTimeControl" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_EvaporativeTower" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Evaporator" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Fan" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Filter" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FireSuppressionTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowController" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowInstrument" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowMeter" + suffix + "_Yellow") as System.Drawing.Image);
            // FlowMovingDevice at 188 follows FlowMeter directly because the selected FlowSegment
            // already sits at 131.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowMovingDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowStorageDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowTreatmentDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowFitting" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_FlowTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_GasTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_HeatExchanger" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Humidifier" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_JunctionBox" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Lamp" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_LightFixture" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_MotorConnection" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Outlet" + suffix + "_Yellow") as System.Drawing.Image);
            // PipeFitting at 201 is followed directly by ProtectiveDevice, because the selected
            // Pipe and Gutter already sit at 133 and 132.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_PipeFitting" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ProtectiveDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Pump" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SanitaryTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Sensor" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SpaceHeater" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_StackTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SwitchingDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Tank" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_TubeBundle" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_UnitaryEquipment" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Valve" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_WasteTerminal" + suffix + "_Yellow") as System.Drawing.Image);
            // Assembly is at 214, Opening at 215 and Furniture at 216, and then Elevator comes at
            // 217 because the selected Space already sits at 134.
            ifcIconList.Images.Add(man.GetObject("ElementAssembly_Assembly" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("FeatureElement_Opening" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("FurnishingElement_Furniture" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("TransportElement_Elevator" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("TransportElement_TransportElement" + suffix + "_Yellow") as System.Drawing.Image);
            // Grid is at 219. DistributionCircuit, CivilElements and LocalFile_Loaded follow Grid
            // in the normal run but have no selected form, so Tendon comes next here at 220.
            ifcIconList.Images.Add(man.GetObject("Extra_Grid" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_Tendon" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_TendonAnchor" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("ComponentElements_ReinforcingMesh" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Transformer" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_AudioVisualAppliance" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Burner" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CableCarrierFitting" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Chimney" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Member" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Covering" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_DistributionControlElement" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Interceptor" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_SolarDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ProtectiveDeviceTrippingUnit" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_Engine" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_Plate" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("BuildingElements_ShadingDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_MedicalDevice" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_UnitaryControlElement" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("GeographicElement_GeographicElement" + suffix + "_Yellow") as System.Drawing.Image);
            ifcIconList.Images.Add(man.GetObject("DistributionElements_ElectricDistributionBoard" + suffix + "_Yellow") as System.Drawing.Image);
            // This is the last selected icon, at index 241. The selected run holds 116 entries,
            // ten fewer than the normal run. The ten without a selected form are the seven
            // containers plus DistributionCircuit, CivilElements and LocalFile_Loaded.
            ifcIconList.Images.Add(man.GetObject("DistributionElements_CommunicationsAppliance" + suffix + "_Yellow") as System.Drawing.Image);

            //Normal icons
            ifcIconList.Images.Add(man.GetObject("Containers_ObjectType" + suffix) as System.Drawing.Image);
            //local file unloaded icon
            ifcIconList.Images.Add(man.GetObject("LocalFile_Unloaded" + suffix) as System.Drawing.Image);
            //point cloud model
            ifcIconList.Images.Add(man.GetObject("Extra_PointCloud" + suffix) as System.Drawing.Image);

            //Selected icons
            ifcIconList.Images.Add(man.GetObject("Extra_PointCloud" + suffix + "_Yellow") as System.Drawing.Image);

            //group types icon
            ifcIconList.Images.Add(man.GetObject("TreeView_LocalGroup" + suffix) as System.Drawing.Image);
            //local unloaded model icon
            ifcIconList.Images.Add(man.GetObject("TreeView_LocalModel_Grey" + suffix) as System.Drawing.Image);

            // The six appends above come after both runs, so no earlier index moves. They are
            // ObjectType at 242, LocalFile_Unloaded at 243, PointCloud at 244, its selected form
            // at 245, LocalGroup at 246 and LocalModel_Grey at 247, which makes 248 images in all.
            // The point-cloud selected icon therefore sits outside the 126 to 241 selected run.
            Int32 size = Helpers.IconHelper.GetSmallIconSize();

            // The same value is used for width and height, so every icon is shown square. The
            // ImageList scales each stored image to this size; if size were 16, for example, every
            // entry would be drawn at 16 by 16 pixels whatever its resource dimensions.
            ifcIconList.ImageSize = new System.Drawing.Size(size, size);
            // The same ImageList instance goes to all three trees, so a node's image index refers
            // to the same icon in each. Replacing the list here, or changing its contents later,
            // affects all three at once.
            this.IfcTreeView.ImageList = ifcIconList;
            // The types tree indexes the same 248 images, and nothing here gives it a list of its
            // own.
            this.TypesTreeView.ImageList = ifcIconList;
            // Clash result nodes share the list too. The SmartViewSets and ConflictRules trees,
            // exposed further down, are not given this list here.
            this.ClashResultsTreeView.ImageList = ifcIconList;
        }

        /// <summary>
        /// Return the main panel
        /// </summary>
        public System.Windows.Forms.Panel GetPanel()
        {
            // Hands out the ModelPanel field itself, so callers act on the live panel inside this
            // form rather than on a copy.
            return this.ModelPanel;
        }

        /// <summary>
        /// Return the IfcView that contains instances
        /// </summary>
        public RadTreeView GetIfcTreeControl()
        {
            // Returns the IfcTreeView field, one of the trees whose ImageList InitIfcIconList
            // sets, so node image indices here follow the order built there.
            return IfcTreeView;
        }

        /// <summary>
        /// Return the IfcView that contains types
        /// </summary>
        public RadTreeView GetTypesTreeControl()
        {
            // Returns TypesTreeView, which shares that same ImageList instance with the instance
            // tree.
            return TypesTreeView;
        }

        /// <summary>
        /// Return the SmartViewSet TreeView 
        /// </summary>
        public RadTreeView GetSmartViewSetsTreeControl()
        {
            // Returns SmartViewSetsTreeView. Unlike the three trees wired in InitIfcIconList, it
            // receives no image list in this part of the form.
            return this.SmartViewSetsTreeView;
        }

        /// <summary>
        /// Return the SmartView add button
        /// </summary>
        public CommandBarButton GetSVAddButton()
        {
            // Returns the tb_AddViewSV toolbar button itself, so a caller can enable it, hide it
            // or attach handlers to it directly.
            return this.tb_AddViewSV;
        }

        /// <summary>
        /// Return the SmartView edit button.
        /// </summary>
        public CommandBarButton GetSVEditButton()
        {
            // Returns tb_EditViewSV, the toolbar item held by this form, not a wrapper around it.
            return this.tb_EditViewSV;
        }

        /// <summary>
        /// Return the SmartView remove button
        /// </summary>
        public CommandBarButton GetSVRemoveButton()
        {
            // Returns the tb_DeleteSV button instance from the SmartView toolbar.
            return this.tb_DeleteSV;
        }

        /// <summary>
        /// Returns the tb_RequestTrialSV button of the SmartView toolbar, the same instance this
        /// form displays.
        /// </summary>
        public CommandBarButton GetSVRequestTrialButton()
        {
            return this.tb_RequestTrialSV;
        }

        /// <summary>
        /// Return the SmartView export button
        /// </summary>
        public RadMenuItem GetSVExportButton()
        {
            // Hands out the menu item ddb_ExportAllSmartViewSets. Despite the method name, the
            // returned object is a RadMenuItem, not a CommandBarButton.
            return this.ddb_ExportAllSmartViewSets;
        }

        /// <summary>
        /// Returns the ddb_ImportSmartViews menu item, the counterpart of GetSVExportButton, and
        /// like it a RadMenuItem.
        /// </summary>
        public RadMenuItem GetSVImportButton()
        {
            return this.ddb_ImportSmartViews;
        }

        /// <summary>
        /// Returns tb_ConnectionStatusLabelSV, the label on the SmartView toolbar, so callers can
        /// change its text in place.
        /// </summary>
        public CommandBarLabel GetSVConnectionLabel()
        {
            return this.tb_ConnectionStatusLabelSV;
        }

        /// <summary>
        /// Returns the tb_OptionsDropDownSV drop-down of the SmartView toolbar as the live control.
        /// </summary>
        public CommandBarDropDownButton GetSVOptionsDropDown()
        {
            return this.tb_OptionsDropDownSV;
        }

        /// <summary>
        /// Return the settings form
        /// </summary>
        public SettingsForm GetSettingsForm()
        {
            // Returns whatever _settingsForm holds when called. No instance is created here.
            return this._settingsForm;
        }

        /// <summary>
        /// Return the viewpoint form
        /// </summary>
        internal SmartViewsForm GetSmartViewForm()
        {
            // Being internal, this accessor lets only code in the same assembly reach the form
            // stored in _smartViewForm.
            return this._smartViewForm;
        }

        /// <summary>
        /// Return the clash rule form
        /// </summary>
        internal ClashRuleEditorForm GetClashRuleEditorForm()
        {
            // Also internal, and returns _clashRuleEditorForm exactly as stored, without creating
            // an instance.
            return this._clashRuleEditorForm;
        }

        /// <summary>
        /// Return the clash rule set form
        /// </summary>
        public ClashRuleSetEditorForm GetClashRuleSetEditorForm()
        {
            // Returns _clashRuleSetEditorForm, the same field that GetClashRuleSetForm returns, so
            // both calls yield the same instance.
            return this._clashRuleSetEditorForm;
        }

        /// <summary>
        /// Return the project setup form
        /// </summary>
        public ProjectSetupDialog GetSharedFolderDialogForm()
        {
            // Returns the ProjectSetupDialog held in _sharedFolderDialogForm.
            return this._sharedFolderDialogForm;
        }

        /// <summary>
        /// Return the ClashResults TreeView control
        /// </summary>
        public RadTreeView GetClashResultsTreeControl()
        {
            // ClashResultsTreeView is the third tree wired to the shared icon list, so its node
            // image indices match those of the instance and types trees.
            return ClashResultsTreeView;
        }

        /// <summary>
        /// Return the ConflictRules TreeView control
        /// </summary>
        public RadTreeView GetConflictRulesTreeControl()
        {
            // ConflictRulesTreeView is not given the shared icon list in InitIfcIconList, unlike
            // the clash results tree.
            return ConflictRulesTreeView;
        }

        /// <summary>
        /// Return the ClashRuleSet form
        /// </summary>
        public ClashRuleSetEditorForm GetClashRuleSetForm()
        {
            // Returns the same _clashRuleSetEditorForm instance as GetClashRuleSetEditorForm.
            return this._clashRuleSetEditorForm;
        }

        /// <summary>
        /// Return the AddToolbar button
        /// </summary>
        public CommandBarButton GetAddToolbarButton()
        {
            // Returns the tb_AddRuleCD button itself, so callers act on the control this form
            // displays.
            return this.tb_AddRuleCD;
        }
    }
}
