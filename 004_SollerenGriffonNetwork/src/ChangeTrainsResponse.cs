/*
 * Carries a single public AccountToken string, null until something assigns it.
 */
using System;

namespace Solleren.Griffon.Network {
	public class ChangeTrainsResponse {
		public String AccountToken;
	}
}
