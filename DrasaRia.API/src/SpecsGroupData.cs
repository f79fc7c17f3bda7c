/*
 * Holds one specs group's id and name as strings.
 */
namespace DrasaRia.API
{
  public  class SpecsGroupData
    {
        public string id { get; set; }
        public string groupName { get; set; }
    }
}
