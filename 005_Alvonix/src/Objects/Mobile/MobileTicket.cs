/*
 * Support ticket written by the user and sent to the server.
 */
using System;
using System.Threading.Tasks;
using Eltadex.Xamarin;

namespace Objects.Mobile
{
    public class MobileTicket
    {
        public int Id
        {
            get;
            set;
        }
        public string Message
        {
            get;
            set;
        }
        public string Email
        {
            get;
            set;
        }
        public string Data
        {
            get;
            set;
        }
        public Enums.Ticket.Type Type
        {
            get;
            set;
        }
        /// <summary>
        /// Sends the whole object, including Data and Type, to users/SubmitTicket. The returned
        /// task yields the ticket from the reply, and this method does not update this instance.
        /// </summary>
        public Task<MobileTicket> Submit()
        {
            return Instances.Network.Post<MobileTicket>("users/SubmitTicket", this);
        }
    }
}
