/*
 * Asynchronous callback that receives the cause of a disconnect.
 */
using System.Threading.Tasks;
using Photon.Realtime;

public delegate Task MessageHandler(DisconnectCause cause);
