/*
 * Carries one member's account, profile and contact values between layers as plain state. Every
 * property passes straight through to its private field, with no checks, trimming or defaults
 * beyond the language's: strings start null, numbers 0, bools false and DateTime fields
 * DateTime.MinValue. Nothing inside the class ties fields together. For example, Parentid,
 * Parentpath and Depth are stored independently, so keeping them consistent is up to whoever fills
 * the object.
 */
using System;

namespace model
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so instances are built by assigning
    /// properties after new.
    /// </summary>
    public class MemberDetails
    {
        private int memberID;
        private string icq;
        private string msn;
        private string question;
        private string answer;
        /// <summary>
        /// Held as a bool, so only two states exist, and a fresh object reads false until set.
        /// </summary>
        private bool sex;
        private DateTime birthday;
        private string realname;
        /// <summary>
        /// LastLog and LogTimes are independent: setting LastLog does not increment LogTimes, so
        /// any counting is done by the caller.
        /// </summary>
        private DateTime lastLog;
        private int logTimes;
        private string photo;
        private string name;
        private string introduction;
        /// <summary>
        /// A decimal, so amounts keep exact base-10 fractions; no sign or range check stops a
        /// negative value from being stored.
        /// </summary>
        private decimal advancePayment;
        /// <summary>
        /// Score here and Djq below have no floor, so subtracting past zero yields negative values
        /// that are stored as-is.
        /// </summary>
        private int score;
        private int status;
        /// <summary>
        /// Returned exactly as assigned; any transformation of this value happens outside this
        /// class.
        /// </summary>
        private string password;
        private string email;
        private bool hideEmail;
        /// <summary>
        /// A string, while MemberGroupDetails uses an int MemberGroupID, so matching the two
        /// requires a conversion by the caller.
        /// </summary>
        private string groupId;
        private string remarks;
        private DateTime addDate;
        private string qq;
        private string tel;
        private string recman;
        private string sellpws;
        private decimal djq;
        private int isd;
        private string serial;
        private int parentid;
        /// <summary>
        /// Stored as a single string that the class neither parses nor builds, so its layout is
        /// defined entirely by the code that assigns it.
        /// </summary>
        private string parentpath;
        private int depth;
        /// <summary>
        /// The six string fields from here to shcode have their properties declared first in the
        /// class, ahead of MemberID; declaration order has no effect on behavior, and none of them
        /// is derived from another field.
        /// </summary>
        private string sheng;
        private string shi;
        private string shaddress;
        private string shname;
        private string shtel;
        private string shcode;
        /// <summary>
        /// Like isd, gamecj and ecs, an int with no enforced range; the class accepts every int, so
        /// code that treats it as a flag must agree on values itself.
        /// </summary>
        private int agent;
        private int gamecj;
        /// <summary>
        /// Stored as text, not as a parsed address, so any format is accepted.
        /// </summary>
        private string ip;
        /// <summary>
        /// Plain strings, as is ydyzm below; nothing here links them to Tel or checks their length.
        /// </summary>
        private string mobcode;
        private int ecs;
        private string ydyzm;



        public string Sheng
        {
            get { return sheng; }
            set { sheng = value; }
        }

        public string Shi
        {
            get { return shi; }
            set { shi = value; }
        }

        public string Shaddress
        {
            get { return shaddress; }
            set { shaddress = value; }
        }

        public string Shname
        {
            get { return shname; }
            set { shname = value; }
        }

        public string Shtel
        {
            get { return shtel; }
            set { shtel = value; }
        }

        public string Shcode
        {
            get { return shcode; }
            set { shcode = value; }
        }

        public int MemberID
        {
            get { return memberID; }
            set { memberID = value; }
        }

        public string ICQ
        {
            get { return icq; }
            set { icq = value; }
        }

        public string MSN
        {
            get { return msn; }
            set { msn = value; }
        }

        public string Question
        {
            get { return question; }
            set { question = value; }
        }

        public string Answer
        {
            get { return answer; }
            set { answer = value; }
        }

        public bool Sex
        {
            get { return sex; }
            set { sex = value; }
        }

        public DateTime Birthday
        {
            get { return birthday; }
            set { birthday = value; }
        }

        public string Realname
        {
            get { return realname; }
            set { realname = value; }
        }

        public DateTime LastLog
        {
            get { return lastLog; }
            set { lastLog = value; }
        }

        public int LogTimes
        {
            get { return logTimes; }
            set { logTimes = value; }
        }

        public string Photo
        {
            get { return photo; }
            set { photo = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Introduction
        {
            get { return introduction; }
            set { introduction = value; }
        }

        public decimal AdvancePayment
        {
            get { return advancePayment; }
            set { advancePayment = value; }
        }

        public int Score
        {
            get { return score; }
            set { score = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public bool HideEmail
        {
            get { return hideEmail; }
            set { hideEmail = value; }
        }

        public string GroupId
        {
            get { return groupId; }
            set { groupId = value; }
        }

        public string Remarks
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public DateTime AddDate
        {
            get { return addDate; }
            set { addDate = value; }
        }

        public string QQ
        {
            get { return qq; }
            set { qq = value; }
        }

        public string Tel
        {
            get { return tel; }
            set { tel = value; }
        }

        public string Recman
        {
            get { return recman; }
            set { recman = value; }
        }

        public string Sellpws
        {
            get { return sellpws; }
            set { sellpws = value; }
        }

        public decimal Djq
        {
            get { return djq; }
            set { djq = value; }
        }

        public int Isd
        {
            get { return isd; }
            set { isd = value; }
        }

        public string Serial
        {
            get { return serial; }
            set { serial = value; }
        }

        public int Parentid
        {
            get { return parentid; }
            set { parentid = value; }
        }

        public string Parentpath
        {
            get { return parentpath; }
            set { parentpath = value; }
        }

        public int Depth
        {
            get { return depth; }
            set { depth = value; }
        }

        public int Agent
        {
            get { return agent; }
            set { agent = value; }
        }

        public int Gamecj
        {
            get { return gamecj; }
            set { gamecj = value; }
        }

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        public string Mobcode
        {
            get { return mobcode; }
            set { mobcode = value; }
        }

        public int Ecs
        {
            get { return ecs; }
            set { ecs = value; }
        }

        public string Ydyzm
        {
            get { return ydyzm; }
            set { ydyzm = value; }
        }
    }
}
