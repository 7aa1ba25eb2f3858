/*
 * Stand-in for the Cinemachine plug-in: CinemachineBrain, the component on a camera that
 * virtual cameras drive (no virtual camera runs headless; a timeline binds it as it is).
 */
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineBrain : MonoBehaviour
    {
    }
}
