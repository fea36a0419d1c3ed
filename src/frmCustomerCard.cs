/*
 * Builds the customer card entirely through the base constructor. It hands frmSimpleCard the two
 * names "Customer" and an ordered list of Field descriptors, each giving a column, a caption, a
 * kind and, for text fields, a number from 20 to 255. There is no logic of its own.
 */
using MELDADEX.APP.Resources;

namespace MELDADEX.POP
{
    /// <summary>
    /// Card of one customer: account number, name, company, address, telephone and e-mail.
    /// </summary>
    public class frmCustomerCard : frmSimpleCard
    {
        /// <summary>
        /// The Field arguments are passed in this order. Only the account number and e-mail
        /// captions come from AppResource; the other captions are fixed English strings. Employee
        /// is the only Flag field and the only one without a number.
        /// </summary>
        public frmCustomerCard()
            : base("Customer", "Customer",
                   new Field("AccountNumber", AppResource.CUST_ACC_NUM, FieldKind.Text, 20),
                   new Field("FirstName", "First Name", FieldKind.Text, 30),
                   new Field("LastName", "Last Name", FieldKind.Text, 50),
                   new Field("Company", "Company", FieldKind.Text, 50),
                   new Field("Address", "Address", FieldKind.Text, 50),
                   new Field("City", "City", FieldKind.Text, 50),
                   new Field("PhoneNumber", "Phone", FieldKind.Text, 30),
                   new Field("EmailAddress", AppResource.COL_EMAIL, FieldKind.Text, 255),
                   new Field("Employee", "Employee", FieldKind.Flag))
        {
        }
    }
}
