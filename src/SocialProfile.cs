using System.Windows.Forms;

namespace AlmeLin
{
    /// <summary>
    /// A Twitter user's profile. Its Unfollow button closes it with Abort, which the caller takes
    /// as the request to unfollow that user.
    /// </summary>
    public partial class SocialProfile : Form
    {
        public SocialProfile()
        {
            InitializeComponent();
        }
    }
}
