// The voice client's player (LocalPlayer, PlayerStateChanged) is the realtime client's player:
// ConnectionState names Photon.Realtime.Player.
global using ConnectionState = Photon.Realtime.Player;
