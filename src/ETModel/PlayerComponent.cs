/*
 * Lazily created singleton holding the current Player: the first read of Instance creates it, and
 * every later read returns that same object.
 */
namespace ETModel
{
    public class PlayerComponent
    {
        private static PlayerComponent instance;

        /// <summary>
        /// Made on first read.
        /// </summary>
        public static PlayerComponent Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PlayerComponent();
                }
                return instance;
            }
        }

        public Player MyPlayer { get; set; }
    }
}
