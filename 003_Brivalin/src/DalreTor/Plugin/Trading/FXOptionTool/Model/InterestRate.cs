/*
 * Holds two public doubles, Rf and Rd, each starting at zero.
 */
namespace Brivalin.DalreTor.Plugin.Trading.FXOptionTool.Model
{
   public class InterestRate
   {
       public double Rf = 0;

       public double Rd = 0;
   }
}
