// RaiseEvent's options are the realtime client's: EventOptions names
// Photon.Realtime.RaiseEventOptions.
global using EventOptions = Photon.Realtime.RaiseEventOptions;
