/// <summary>
/// Implemented by assets that can return to their starting values.
/// </summary>
public interface IResettingScriptableObject
{
    // il metodo reset è già dichiarato nella MonoBehaviour
	void Reset();
}
