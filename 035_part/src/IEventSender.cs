/*
 * Declares sending Photon events with options and receiving incoming ones through an event.
 */
using ExitGames.Client.Photon;

public interface IEventSender {
    event INetworkEventListener.Handler EventReceived;
    bool RaiseEvent(byte eventCode, Hashtable content, EventOptions options, SendOptions sendOptions);
}
