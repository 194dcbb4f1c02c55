using ServiceApi.Bean;

namespace ServiceApi.Effect
{
    /// <summary>
    /// An effect a player wears (from Pb.Effect): the effect config id, its flag and its text.
    /// </summary>
    public class Effect : BaseBean
    {
        public int Id { get; set; }
        public int Flag { get; set; }
        public string Str { get; set; }
    }
}
