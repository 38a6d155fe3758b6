// Authenticate's values are those the realtime client connects with: AuthValues names
// Photon.Realtime.AuthenticationValues.
global using AuthValues = Photon.Realtime.AuthenticationValues;
