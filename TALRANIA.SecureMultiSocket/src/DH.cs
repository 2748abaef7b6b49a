/*
 * Declares Diffie-Hellman key generation modes and a structure holding the P, G and X byte arrays.
 */
using System;
using System.Security.Cryptography;
using Mono.Math;
using Mono.Math.Prime;


namespace TALRANIA.SecureMultiSocket {
	internal enum DHKeyGeneration {
		Random,
		Static
	}

	internal struct DHParameters {
		public byte[] P;
		public byte[] G;
		public byte[] X;
	}
}
