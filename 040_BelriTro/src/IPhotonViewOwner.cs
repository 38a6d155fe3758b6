/*
 * Gives access to a Photon PUN network view, with change tracking and disposal.
 */
using System;
using Photon.Pun;

public interface IPhotonViewOwner : IChangeTracker, IDisposable
{
	PhotonView PhotonView { get; }
}
