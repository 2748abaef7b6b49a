/*
 * Declares confidence levels for primality checks and the delegate type such checks implement.
 */
using System;
using Mono.Math;

namespace Mono.Math.Prime
{
	internal enum ConfidenceFactor 
	{
		ExtraLow = 0,
		Low = 1,
		Medium = 2,
		High = 3,
		ExtraHigh = 4,
		Provable = 5
	}

	internal delegate bool PrimalityTest (BigInteger bi, ConfidenceFactor confidence);
}
