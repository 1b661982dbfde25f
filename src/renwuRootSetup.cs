using UnityEngine;

/// <summary>
/// The task lines' root.
/// </summary>
public class renwuRootSetup : MonoBehaviour
{
}
