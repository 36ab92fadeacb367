/*
 * Response type with Major, Minor and Revision integers and a bool field E.
 */
using UnityEngine;
namespace Solleren.Griffon.Network
{
    public class VersionResponse
    {
		public int Major;
		public int Minor;
		public int Revision;
		public bool E;
	}
}
