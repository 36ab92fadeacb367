/*
 * Response type for character selection, with no fields to read.
 */
using LitJson;
using UnityEngine;

namespace Solleren.Griffon.Network
{
    public class SelectCharacterResponse
    {
    }
}
