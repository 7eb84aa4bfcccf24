namespace VoteLibrary.model
{
    /// <summary>A poll: its options and their counts are parallel '|'-separated lists.</summary>
    public class vote
    {
        public int voteid { get; set; }
        public string votetitle { get; set; }
        public string votecontent { get; set; }
        public string votenumber { get; set; }
        public int votetype { get; set; }
        public string startime { get; set; }
        public string endtime { get; set; }
    }

    /// <summary>One voter of a poll: the address it voted from and the name it gave.</summary>
    public class IP
    {
        public int voteID { get; set; }
        public string IPAddress { get; set; }
        public string votename { get; set; }
    }
}
