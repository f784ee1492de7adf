/*
 * Creates the form and its worker class, then stores the worker on the form.
 */
using System.Windows.Forms;
using CombUtil;

public class TevForm
{
    public CombUtilClass tx;
    public CombUtilForm frm;  

    public TevForm()
    {
        frm = new CombUtilForm();
        tx = new CombUtilClass(frm);
        frm.tvx = tx;
    }
}
