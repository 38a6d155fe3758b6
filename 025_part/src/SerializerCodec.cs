using UJect.Hooking;

namespace RecNet.Permissions
{
    /// <summary>
    /// Writes one permission's option for a record through the room manager, for values of the
    /// type it was registered with.
    /// </summary>
    public class SerializerCodec
    {
        public TypeHasher Type;

        /// <summary>
        /// Whether a value is of the registered type; a codec without a type takes any value.
        /// </summary>
        public bool Takes(object value) => Type == null || Type.Type.IsInstanceOfType(value);

        public bool TrySetOption<T>(Record record, RoomPermission permission, bool broadcast, T value)
        {
            if (!Takes(value))
            {
                return false;
            }
            return RoomManager.Instance.TrySetOption(record, permission, broadcast, value);
        }
    }
}
