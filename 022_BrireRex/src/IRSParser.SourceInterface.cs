/*
 * Maps a source kind to a byte interface code: fixed values for local and unmatched sources, and
 * CreateSourceChr results for FFS and IRSControl.
 */
using System;
using DorbeVan;
using TPGEUtilities;
using ListenerClass;
using ATC1400A;
using simulationMode;
using GarneVik;
using SoltaVel;
using MELRITIX;
using RGS2000;
using S1403DL;
using TPGEAliens;
using TPGEMessage;

namespace BrireRex
{
	public partial class IRSParser{
		private byte GetSourceInterface(eSourceChr source, object sender)
		{
			byte sOInterface = 8;
			switch (source) {
				case eSourceChr.Local:
					sOInterface = 2;
					break;
				case eSourceChr.FFS:
					sOInterface = CreateSourceChr(Convert.ToByte(eSourceChr.FFS), null, 0);
					break;
				case eSourceChr.IRSControl:
					// The sender must be a UserConnection or null, since any other type makes this
					// cast throw InvalidCastException.
					sOInterface = CreateSourceChr(Convert.ToByte(eSourceChr.IRSControl), (UserConnection)sender, 0);
					break;
				default:
					sOInterface = 8;
					break;
			}
			return sOInterface ;
		}
	}
}
