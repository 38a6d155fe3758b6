/*
 * Contract for setting or clearing output ports with int values, and registering output metadata.
 */
using BelriTro.CircuitsV1;

public interface IOutputSink {
    void SetPort(OutputPortId port, int value);
    void ClearPort(OutputPortId port, int value);
    void RegisterOutputs(OutputMetadata[] outputs);
}
