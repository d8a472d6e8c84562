/*
 * The common shape of a message: sender, subject, body, status and receive date.
 */
using System;

namespace ELRIZA.MVC.BO
{
	public interface IBO_Message
	{
		
		string Sender { get; set; }
		string Message { get; set; }
		string Subject { get; set; }
		int Status { get; set; }
		DateTime ReceiveDate { get; set; }
	}
}
