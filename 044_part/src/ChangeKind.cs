// A sync context's target and a replica session's owner are players of the room, whose custom
// properties hold the target's values: ChangeKind names Photon.Realtime.Player.
global using ChangeKind = Photon.Realtime.Player;
