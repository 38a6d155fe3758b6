using System;
using System.Collections.Generic;
using Google.Protobuf;

/// <summary>
/// One item of a room's saved data: a view (by id) with its pose, the currencies and keys it
/// holds, and the payloads of its commands.
/// </summary>
public class EntryItem
{
	public Guid ViewId;

	public bool IsActive;

	public PoseTransform? Pose;

	public int Seed;

	/// <summary>
	/// Currency, consumable and room key replication ids.
	/// </summary>
	public List<ByteString> Currencies = new List<ByteString>();

	/// <summary>
	/// The persisted state of the view, once loaded.
	/// </summary>
	public IPersistenceView View;

	public RequestPayload Request;

	public ResponsePayload Response;

	public StatusPayload Status;

	public ErrorInfo Error;
}
