using System;

namespace BelviNor
{
    public class OrgIdVerifier
    {
        /// <summary>
        /// Stays 0 when the string constructor cannot recover an id.
        /// </summary>
        uint _OrgId = 0;
        FieldObfuscator _obfuscator;
        string _obfuscatedString = string.Empty;

        public OrgIdVerifier(uint OrgId)
        {
            _OrgId = OrgId;

            // The "MPC" literal here matches the tag the string constructor checks before
            // accepting an id.
            _obfuscator = new FieldObfuscator("MPC", OrgId.ToString(), string.Empty, true, false);
            _obfuscatedString = _obfuscator.GenerateNewEncKey();
        }

        public OrgIdVerifier(string ObfuscatedString)
        {
            _obfuscator = new FieldObfuscator(ObfuscatedString, true, false);
            _obfuscatedString = ObfuscatedString;

            uint iRetOrgId = 0;
            DateTime dtStamp;
            string field1 = "";
            string field2 = "";
            string field3 = "";

            // The id is kept only if RetrieveValues succeeds, the first field equals "MPC" and the
            // second parses as a uint; otherwise OrgId reads 0.
            if (_obfuscator.RetrieveValues(out dtStamp, out field1, out field2, out field3))
            {
                if (field1 == "MPC")
                    if (uint.TryParse(field2, out iRetOrgId))
                        _OrgId = iRetOrgId;
            }
        }

        public string ObfuscatedString
        {
            get
            {
                return _obfuscatedString;
            }
        }

        public uint OrgId
        {
            get
            {
                return _OrgId;
            }
        }
    }
}
