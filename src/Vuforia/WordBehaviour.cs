/*
 * Adds no members of its own and serves as a concrete subclass of WordAbstractBehaviour.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Vuforia
{
    public class WordBehaviour : WordAbstractBehaviour
    {
    }
}
