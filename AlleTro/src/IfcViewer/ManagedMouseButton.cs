// The mouse button of a viewer event is the event type the form's GetEventType gives.
global using ManagedMouseButton = IfcViewer.ManagedEventType;
