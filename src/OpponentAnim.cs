/*
 * Behaviour with no fields or logic; attaching it adds nothing.
 */
using UnityEngine;

public class OpponentAnim : MonoBehaviour
{
}
