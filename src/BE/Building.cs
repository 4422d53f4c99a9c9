/*
 * An empty MonoBehaviour type with no members of its own.
 */
using UnityEngine;

namespace BE
{
	public class Building : MonoBehaviour { }
}
