using Anops.Configuration.Storage;
using Anops.Training.Styles;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Anops.Configuration
{
    /// <summary>
    /// Provides validation and access to the current registration settings.
    /// </summary>
    internal sealed class RegistrationConfig
    {
        /// <summary>Contains all characters from A-Z and 0-9.</summary>
        private const String AllChars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>Base32 characters sorted by their binary value.</summary>
        private const String SortedBase32Chars = "23456789ABCDEFGHJKLMNPQRSTUVWXYZ";

        /// <summary>The actual valid base32 characters in a random order.</summary>
        private const String ValidBase32Chars = "QAZ2WSX3EDC4RFV5TGB6YHN7UJM8K9LP";

        /// <summary>The configuration storage.</summary>
        private readonly IConfigurationStorage storage;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegistrationConfig"/> class with the given
        /// configuration storage.
        /// </summary>
        public RegistrationConfig(IConfigurationStorage storage)
        {
            this.storage = storage;
        }

        /// <summary>
        /// Gets the registration code.
        /// </summary>
        public String Code
        {
            get
            {
                // Returning empty rather than null lets CheckLicense call ToUpperInvariant on it
                // without throwing.
                return this.storage["Code"] ?? String.Empty;
            }

            set
            {
                this.storage["Code"] = value;
            }
        }

        /// <summary>
        /// Gets if the license allows professional mode.
        /// </summary>
        public Boolean IsProfessional
        {
            get
            {
                Boolean isProfessional;
                ITrainerStyle[] trainerStyle;
                if (RegistrationConfig.CheckLicense(this.Name, this.Code, out trainerStyle, out isProfessional))
                {
                    return isProfessional;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets if the registration is valid.
        /// </summary>
        public Boolean IsValid
        {
            get
            {
                Boolean isProfessional;
                ITrainerStyle[] trainerStyle;
                // Every property re-runs the full licence check, including the hash, on each
                // access.
                return RegistrationConfig.CheckLicense(this.Name, this.Code, out trainerStyle, out isProfessional);
            }
        }

        /// <summary>
        /// Gets the registered name.
        /// </summary>
        public String Name
        {
            get
            {
                // Returning empty rather than null lets CheckLicense call ToUpperInvariant on it
                // without throwing.
                return this.storage["Name"] ?? String.Empty;
            }

            set
            {
                this.storage["Name"] = value;
            }
        }

        /// <summary>
        /// Gets the product name.
        /// </summary>
        public String ProductName
        {
            get
            {
                return this.IsProfessional ? "Anops Professional" : "Anops Home";
            }
        }

        /// <summary>
        /// Gets all trainer styles allowed by the license.
        /// </summary>
        public ITrainerStyle[] TrainerStyles
        {
            get
            {
                ITrainerStyle[] trainerStyle;
                Boolean isProfessional;
                if (!RegistrationConfig.CheckLicense(this.Name, this.Code, out trainerStyle, out isProfessional))
                {
                    // An invalid licence yields null, not an empty array.
                    return null;
                }

                return trainerStyle;
            }
        }

        /// <summary>
        /// Determines whether the current license allows the given trainer style.
        /// </summary>
        public Boolean IsTrainerAllowed(ITrainerStyle trainerStyle)
        {
            Boolean isProfessional;
            ITrainerStyle[] allowedStyles;

            if (RegistrationConfig.CheckLicense(this.Name, this.Code, out allowedStyles, out isProfessional))
            {
                foreach (ITrainerStyle allowedStyle in allowedStyles)
                {
                    if (trainerStyle.Equals(allowedStyle))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the license is valid.
        /// </summary>
        private static Boolean CheckLicense(String name, String code, out ITrainerStyle[] trainerStyles, out Boolean isProfessional)
        {
            // Process the inputs.
            String inputName = StripAllExcept(name.ToUpperInvariant(), AllChars);
            // Case and any character outside A-Z and 0-9 are ignored, so "ab-12 c" and "AB12C"
            // count as the same input. Only those characters ever reach the byte encoding below.
            String inputCode = StripAllExcept(code.ToUpperInvariant(), AllChars);

            // Initialize the results.
            trainerStyles = null;
            isProfessional = false;

            // A name with no letters or digits fails, as does a code too short to hold the
            // five-character prefix.
            if (inputCode.Length < 5 || String.IsNullOrEmpty(inputName))
            {
                return false;
            }

            // Split the code into a prefix and a code phrase.
            String prefix = inputCode.Substring(0, 5);
            // The prefix is salted into the hash, so changing any prefix character also changes
            // the expected code phrase. MD5's 16 bytes encode to 26 characters, and dropping five
            // at the front and one at the end leaves 20. Only a code of exactly 25 stripped
            // characters can pass.
            inputCode = inputCode.Substring(5);

            // We're going to produce an MD5 hash of this message.
            inputName = inputName + "LICENSE_SALT_1" + prefix + "LICENSE_SALT_2";

            // Compute the MD5 hash.
            String hash = RegistrationConfig.ToBase32String(MD5.Create().ComputeHash(Encoding.Default.GetBytes(inputName)));

            // Strip off the first five characters and the last character.
            hash = hash.Substring(5, hash.Length - 6);

            // The prefix must end with a 'U'.
            if (prefix[4] != 'U')
            {
                return false;
            }

            // Compare the hash the the inputCode
            if (!hash.Equals(inputCode))
            {
                return false;
            }

            // Compare the prefix to distinguish between versions. The version is encoded in the
            // third character.
            if (!prefix.StartsWith("AN"))
            {
                return false;
            }

            isProfessional = prefix.StartsWith("ANP");

            // The position in SortedBase32Chars plus one gives a bit mask. For example, '2' gives
            // 1 (Anops only) and '8' gives 7 (all three styles). A character not in that string
            // gives 0: the licence is still valid but unlocks no styles.
            int license = RegistrationConfig.SortedBase32Chars.IndexOf(prefix[3]) + 1;

            List<ITrainerStyle> styles = new List<ITrainerStyle>();

            if ((license & 1) != 0)
            {
                styles.Add(AnopsTrainerStyle.Instance);
            }

            if ((license & 2) != 0)
            {
                styles.Add(OxHalfTrainerStyle.Instance);
            }

            if ((license & 4) != 0)
            {
                styles.Add(OxTrainerStyle.Instance);
            }

            // This may be an empty array when no bit is set.
            trainerStyles = styles.ToArray();
            return true;
        }

        /// <summary>
        /// Strips all characters that aren't in the valid chars string.
        /// </summary>
        private static String StripAllExcept(String value, String validChars)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (validChars.IndexOf(value[i]) != -1)
                {
                    sb.Append(value[i]);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Processes the bytes using a weird, custom per-byte base32 encoding.
        /// </summary>
        private static String ToBase32String(Byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            // loop minus 5 is the number of bits of the current byte already used. Starting at 5
            // reads each byte from its low bits upward, and every five bytes give eight
            // characters.
            int loop = 5;
            int index = 0;

            while (index < bytes.Length)
            {
                Byte processedByte;

                if (loop > 8)
                {
                    // The five bits span this byte and the next one.
                    processedByte = (Byte)(bytes[index++] >> (loop - 5));

                    // On the last byte there is no next byte, so the character holds only that
                    // byte's remaining high bits.
                    if (index != bytes.Length)
                    {
                        processedByte = (Byte)((((Byte)(bytes[index] << (16 - loop))) >> 3) | processedByte);
                    }

                    loop = loop - 3;
                }
                else if (loop == 8)
                {
                    // The five bits are the top bits of this byte.
                    processedByte = (Byte)(bytes[index++] >> 3);
                    loop = loop - 3;
                }
                else
                {
                    // The five bits lie within this byte.
                    processedByte = (Byte)(((Byte)(bytes[index] << (8 - loop))) >> 3);
                    // index is not advanced here, because the rest of this byte still feeds the
                    // next character.
                    loop = loop + 5;
                }

                // processedByte never exceeds 31, so it always indexes within the 32 characters.
                sb.Append(ValidBase32Chars[processedByte]);
            }

            return sb.ToString();
        }
    }
}
