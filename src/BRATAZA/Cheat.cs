/*
 * A component with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;

namespace BRATAZA
{
    public class Cheat : MonoBehaviour
    {

    }

}
