// A session's players (LocalPlayer, GetPlayer(actorNumber), PlayerEvent) are the realtime
// client's: Player2 names Photon.Realtime.Player.
global using Player2 = Photon.Realtime.Player;
