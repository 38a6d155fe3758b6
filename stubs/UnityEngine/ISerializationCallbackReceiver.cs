// Stand-in for UnityEngine.ISerializationCallbackReceiver: told before an object's fields are
// written and after they are read (JsonUtility calls OnAfterDeserialize).
namespace UnityEngine
{
	public interface ISerializationCallbackReceiver
	{
		void OnBeforeSerialize();

		void OnAfterDeserialize();
	}
}
