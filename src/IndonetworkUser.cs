/*
 * Wraps a single IndonetworkUserData under a data property, which stays null until assigned.
 */
namespace Obsalin
{
    public class IndonetworkUser
    {
        private IndonetworkUserData _data;

        public IndonetworkUserData data { get => _data; set => _data = value; }
    }
}
