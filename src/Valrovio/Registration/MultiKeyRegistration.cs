using System;
using System.Collections.Generic;
using System.Management;
using Valrovio.Encryption;
using System.Globalization;

namespace Valrovio.Registration
{
    /// <summary>
    /// Simple registration using key-based system 
    /// that allows multiple keys.
    /// </summary>
   
    public class MultiKeyRegistration
    {
        List<Registration> m_arrRegistration = new List<Registration>();

        public List<Registration> RegistrationKeys { get { return m_arrRegistration; } }

        byte[] m_Keycode;

        public MultiKeyRegistration(byte[] Keycode)
        {
            m_Keycode = Keycode;
        }
        public void Add(Registration registration)
        {
            //check for duplicates
            if (m_arrRegistration.Contains(registration))
                throw new Exception("Registration key duplicated.");

            m_arrRegistration.Add(registration);
        }

        /// <summary>
        /// Constructing the Registration decodes the key, so a malformed key throws before the
        /// duplicate check.
        /// </summary>
        public void Add(string RegistrationKey)
        {
            Registration registration = new Registration(m_Keycode, RegistrationKey);
            //check for duplicates
            if (m_arrRegistration.Contains(registration))
                throw new Exception("Registration key duplicated.");

            m_arrRegistration.Add(registration);
        }

        public void Remove(Registration registration)
        {
            //check to make sure the registration key in question exists
            if (!m_arrRegistration.Contains(registration))
                throw new Exception("Registration key does not exist.");

            m_arrRegistration.Remove(registration);
        }


        /// <summary>
        /// Decodes the string containing the multiple registration
        /// </summary>
        /// <param name="strMultiKeyRegistration">string contianing multi key registration</param>
        /// <returns>True if decoded, false if the string is empty</returns>
        public bool Decode(string strMultiKeyRegistration)
        {
            if (string.IsNullOrEmpty(strMultiKeyRegistration))
                return false;

            // An empty segment, such as from a trailing tab, makes the Registration constructor
            // throw. Keys accepted before a failing key remain in the list, and duplicates are not
            // rejected here.
            string[] arrMultiKeyRegistration = strMultiKeyRegistration.Split('\t');
            foreach (string registrationKey in arrMultiKeyRegistration)
            {
                Registration reg = new Registration(m_Keycode, registrationKey);
                if (reg.IsValid())
                    m_arrRegistration.Add(reg );
                else
                    throw new Exception("Invalid registration key: " + registrationKey);
            }

            return true;
        }

        /// <summary>
        /// Encodes the multikey registration
        /// </summary>
        /// <returns>encoded multikey registration </returns>
        public string Encode()
        {
            string[] arrStrDevices = new string[m_arrRegistration.Count];
            int i = 0;
            foreach (Registration registration  in m_arrRegistration)
                arrStrDevices [i++] = registration .RegistrationKey;

            // Tab cannot occur in Base64 text, so the tab separator always splits back cleanly in
            // Decode.
            return string.Join("\t", arrStrDevices);
        }

        public int GetTotalNumberofLicenses(bool excludeexpired)
        {
            int totallicenses=0;
            foreach (Registration registration  in RegistrationKeys )
            {
                if (excludeexpired)
                {
                    // IsExpired throws on an undecodable key, which aborts the whole count.
                    if (registration.IsExpired() == false)
                    {


                        // The first key in list order carrying a marker value wins, and counts
                        // from other keys are discarded; otherwise keys of 3 and 2 total 5.
                        if (registration.GetNumberofLicenses() == -10000)
                            return -10000; //Check for unlimited. if its unlimited then return it
                        else if (registration.GetNumberofLicenses() == -10001)
                            return -10001; //Check for site license. if its site license then return it
                        //evaluate other numbers and add

                        totallicenses += registration.GetNumberofLicenses();
                    }
                }
                else
                {
                    // With excludeexpired false, expired keys count the same as live ones.
                    if (registration.GetNumberofLicenses() == -10000)
                        return -10000; //Check for unlimited. if its unlimited then return it
                    else if (registration.GetNumberofLicenses() == -10001)
                        return -10001; //Check for site license. if its site license then return it
                    //evaluate other numbers and add

                    totallicenses += registration.GetNumberofLicenses();

                }
            }
            return totallicenses;
        }
    }
    /// <summary>
    /// The decrypted key text has the form "registered;expiration;count;utcTime", with dates in
    /// en-US short format. m_Keycode serves as both the TripleDES key and IV.
    /// </summary>
    public class Registration
    {
        string m_strRegistrationKey;
        byte[] m_Keycode;
        /// <summary>
        /// Constructor where the strKey is already defined;
        /// Example: For use when registration key is being read from registry
        /// </summary>
        /// <param name="Keycode">Key code for encryption/decryption</param>
        /// <param name="RegistrationKey">Saved registration Key</param>
        public Registration(byte[] Keycode, string RegistrationKey)
        {
            //Validate that the registration key is actually valid key.
            if (string.IsNullOrEmpty(RegistrationKey))
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            m_Keycode = Keycode;
            m_strRegistrationKey = RegistrationKey;
            // Throws if the key is not Base64 or fails to decrypt, so a constructed instance holds
            // a decodable key.
            ValidateKey();
        }

        /// <summary>
        /// Leaves the key empty, so every getter throws until CreateKey assigns one.
        /// </summary>
        public Registration(byte[] Keycode)
        {
            m_Keycode = Keycode;
            m_strRegistrationKey = "";
        }

        /// <summary>
        /// Gets or sets the Registration Key
        /// </summary>
        public string RegistrationKey
        {
            get { return m_strRegistrationKey; }
            set { m_strRegistrationKey = value; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            if (((Registration)obj).RegistrationKey == this.RegistrationKey)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Check to see if the time remaining is at least 10000 days
        /// Return true if it is.
        /// </summary>
        /// <returns>Returns true if time remaining is at least 10000 days</returns>
        public bool IsRegistered()
        {
            // True only if expiration is at least 10000 days from today: 10000 days gives true,
            // 9999 gives false.
            if (GetExpirationDate().Subtract(System.DateTime.Today).Days < 10000)
                return false;
            return true;
        }


        public bool IsExpired()
        {
            try
            {
                // A key is expired on its expiration day itself, and also when its registered date
                // is in the future.
                if (GetRegisteredDate() > DateTime.Today || GetExpirationDate() <= DateTime.Today)
                    return true;
            }
            catch (Exception)
            {
                throw new Exception ("Invalid registration key. Please make sure you entered a correct key");
            }
            return false;
        }

        /// <summary>
        /// Throws exceptions if the key is invalid
        /// </summary>
        public void ValidateKey()
        {
            // The decrypted text is discarded; the call exists only to throw on bad Base64 or a
            // failed decryption.
            TripleDESEncryption.DecryptDataFromByte(System.Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode);
        }
       
        /// <summary>
        /// Makes sure that the key is valid. 
        /// </summary>
        /// <returns>Returns true if the key is valid.</returns>
        public bool IsValid()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
                return false;

            try
            {
                TripleDESEncryption.DecryptDataFromByte(System.Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode);
            }
            catch (Exception)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Gets the date the registration was registered
        /// </summary>
        /// <returns>The date the registration key was registered (MM/DD/YYYY) as a statement</returns>
        public DateTime GetRegisteredDate()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");

            DateTime ExpirationDate;
            try
            {
                // Field 0 is parsed with en-US formatting to match the en-US "d" format CreateKey
                // writes, independent of the current culture. Time of day is dropped.
                ExpirationDate = DateTime.Parse(TripleDESEncryption.DecryptDataFromByte(System.Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode).Split(';')[0],new CultureInfo("en-US").DateTimeFormat);
                ExpirationDate = ExpirationDate.Date;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ExpirationDate;
        }

        
        /// <summary>
        /// Gets the expiration date of a key
        /// </summary>
        /// <returns>The expiration date (MM/DD/YYYY) as a statement</returns>
        public DateTime GetExpirationDate()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");

            DateTime ExpirationDate;
            try
            {
                // Field 1 holds the expiration date; a decrypted text with fewer than two fields
                // throws IndexOutOfRangeException.
                ExpirationDate = DateTime.Parse(TripleDESEncryption.DecryptDataFromByte(System.Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode).Split(';')[1],new CultureInfo("en-US").DateTimeFormat);
                ExpirationDate = ExpirationDate.Date;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ExpirationDate;
        }
        public KeyType GetKeyType()
        {
            int numlicenses = this.GetNumberofLicenses();
            //Any key with greater than 0 license is a license key with the number of licenses available to use
            if (numlicenses > 0)
            {
                // Zero or negative counts are cast directly to KeyType, the reverse of the (int)
                // cast in CreateSpecialKeyType.
                return KeyType.Limited;
            }
            else
                return (KeyType)numlicenses;
                
        }

        /// <summary>
        /// Returns the number of licenses
        /// </summary>
        /// <returns>-10000 for Settings key. 1+ for number of licenses, -10001 for multi loc key</returns>
        public int GetNumberofLicenses()
        {
            if (string.IsNullOrEmpty(m_strRegistrationKey))
                throw new Exception("Invalid registration key.  Registration key cannot be null or empty.");
            //Check to see if it has more than two elements, if it it has more than two elements
            //Its the new key, if it doesnt its the old key.
            try
            {
                string strKey = "";
                strKey = TripleDESEncryption.DecryptDataFromByte(System.Convert.FromBase64String(m_strRegistrationKey), m_Keycode, m_Keycode);
                // Keys with two fields or fewer carry no count and report -10000. CreateKey always
                // writes four fields, so keys it produces take this branch. A non-integer count
                // throws FormatException.
                if (strKey.Split(';').Length > 2)
                {
                    int numlicenses = int.Parse(strKey.Split(';')[2]);
                    if (numlicenses == -10001)
                        return -10001;//multi-loc-key
                    else
                        return numlicenses; // number of licenses
                }
                else
                {
                    return -10000; //settings key
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public string CreateKey(DateTime ExpirationDate)
        {

            // With no count given, the key gets the -10001 site-license marker.
            return CreateKey(ExpirationDate, -10001);
        } 
        public string CreateSpecialKeyType(DateTime ExpirationDate, KeyType keytype)
        {

            return CreateKey(ExpirationDate, (int)keytype);
        }
        public string CreateSpecialKeyType(DateTime DateRegistered, DateTime ExpirationDate, KeyType keytype)
        {

            return CreateKey(DateRegistered, ExpirationDate, (int)keytype);
        } 

        public string CreateKey(DateTime ExpirationDate, int NumberofLicenses)
        {
            //Create standard key registered today
            return CreateKey(DateTime.Today, ExpirationDate, NumberofLicenses);
        }

        public string CreateKey(DateTime DateRegistered, DateTime ExpirationDate, int NumberofLicenses)
        {
            //Create standard key
            string strData = DateRegistered.ToString("d",new CultureInfo("en-US").DateTimeFormat) + ";" 
                + ExpirationDate.ToString("d",new CultureInfo("en-US").DateTimeFormat) +
                                                                             ";" + NumberofLicenses.ToString() + ";" + DateTime.UtcNow.ToString("t",new CultureInfo("en-US").DateTimeFormat); 
            // This also replaces this instance's own key. Only fields 0 to 2 are read back; the
            // UTC time field makes keys created in different minutes differ even with equal dates
            // and counts.
            byte[] key = TripleDESEncryption.EncryptDataToBytes(m_Keycode, m_Keycode, strData);
            m_strRegistrationKey = System.Convert.ToBase64String(key);
            return m_strRegistrationKey;
        }

        public string CreateKey(int DaysToExpireFromToday)
        {
            //Create standard key expiring in a certain number of days
            return CreateKey(System.DateTime.Today.AddDays(DaysToExpireFromToday));
        }
        public TimeSpan TimeUntilExpiration()
        {
            // Negative once the expiration date has passed, and zero on the expiration day.
            return GetExpirationDate().Subtract(System.DateTime.Today);
        }
    }
}
