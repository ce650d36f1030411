/*
 * Fills numbered placeholders in a payload template ($1, $2, …) with the formatted value of one
 * object. WriteRequest converts that object to each parameter's data type and turns it into bytes.
 * It then writes a hex string from ByteArrayToHexString, reversed first by ChangeEndian when the
 * endian is "lsb". For a decimal format it writes the ordinal of a matching enum item instead.
 */
using Torrito.Core.Model.Devices;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Torrito.Core.DomainMapping {
	public static class AppSpecWriteFormatter{
		
		public static string WriteRequest(string payload,List<PayloadParameter> parameters, object currentObject)
		{
			string workingString = string.Empty;
			workingString = payload;
			for (int i= 0; i < parameters.Count; i++)
			{
				PayloadParameter parameterOfPayload = parameters[i];
				// Placeholders are one-based, so parameter index 0 replaces "$1".
				Int32 paramID = i + 1;
				Byte[] paramAsBytes = new Byte[0];
				if (parameterOfPayload != null)
				{
					// Every parameter converts the same currentObject, and ChangeType throws when
					// it cannot become the target type.
					Object convertedValue = Convert.ChangeType(currentObject, parameterOfPayload.DataType);
				switch (parameterOfPayload.DataType.Name)
					{
					case "UInt16":
						{
							paramAsBytes = BitConverter.GetBytes((UInt16)convertedValue);
						}
						break;
					case "Int16":
						{
							paramAsBytes = BitConverter.GetBytes((Int16)convertedValue);
						}
						break;
					case "Byte":
						{
							paramAsBytes = BitConverter.GetBytes((Byte)convertedValue);
						}
						break;
					case "SByte":
						{
							paramAsBytes = BitConverter.GetBytes((SByte)convertedValue);
						}
						break;
					default:
						throw new NotImplementedException(String.Format("Datatype {0} is not supported!", parameterOfPayload.DataType));
					}
				
				}
				if(parameterOfPayload.Format.NumeralSystem.ToLower() == "HEX".ToLower())
				{
					if(parameterOfPayload.Format.Endian.ToLower() == "lsb")
					{
						// On a little-endian host a UInt16 of 258 gives bytes 02 01, and reversing
						// gives 01 02, written as "0102".
						paramAsBytes = ChangeEndian(paramAsBytes);
					}
					string replaceString = ByteArrayToHexString(paramAsBytes);
					string placeHolder = "$" + paramID.ToString();
					workingString = workingString.Replace(placeHolder, replaceString);
				}
				else
				{
					if(parameterOfPayload.Format.NumeralSystem.ToLower() == "DECIMAL".ToLower())
					{
						long ordinal = 0;
						// Decimal output is written only for Boolean values; for other types the
						// placeholder stays in the string.
						if(currentObject is Boolean)
						{
							bool curBool = Convert.ToBoolean(currentObject);
                            // First throws when no enum item has the matching BoolValue.
                            ordinal = parameterOfPayload.Enums.Items.Where(x => x.BoolValue == curBool).Select(x => x.Ordinal).First();
							string replaceString = (ordinal).ToString();
							string placeHolder = "$" + paramID.ToString();
							workingString = workingString.Replace(placeHolder, replaceString);
						}
					}
					else
                    {
						throw new NotImplementedException("NumberalSystem $" + parameterOfPayload.Format.NumeralSystem + " is not supported!");
					}
				}
			}

			return workingString;			
		}


		public static string ByteArrayToHexString(Byte[] parameterLst)
		{
			string returnValueString = String.Empty;
			foreach (Byte currentByte in parameterLst)
            {
				// Each byte becomes two lowercase hex digits, so {0x0A, 0xFF} gives "0aff"; an
				// empty array gives an empty string.
				string tmpString = Convert.ToString(currentByte,16);
				tmpString = tmpString.PadLeft(2,'0');
				returnValueString += tmpString;
			}
			return returnValueString;
		}
		public static byte[] ChangeEndian(byte[] currentbytes)
		{
			return currentbytes.Reverse().ToArray();
		}
	}
	
}
