/*
 * Grid size kept as two public fields that each start at 3, giving a 3 by 3 grid of 9 cells.
 */
namespace Client.Comm.Model
{
    public class RowColModel
    {
        public int cols = 3;

        public int rows = 3;
    }
}
