/*
 * Plain holder pairing a start DateVO with an end DateVO.
 */
namespace ELDETEC.GARRIZA.VO
{
    public class LoginVO
    {
        public DateVO StartDate;
        public DateVO EndDate;
    }
}
