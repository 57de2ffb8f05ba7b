/*
 * One row of a project list: the project's id, name and address, its serial and plan codes,
 * StartMileage and TotalLength as whole numbers, and the two integer counts K3Piles and
 * TotalPiles.
 */
using System;
using System.Web;

namespace TaldaFen.Models
{
    public class KSProjectListViewModel
    {
        public Guid ProjectId { get; set; }

        public string ProjectName { get; set; }

        public string ProjectAddress { get; set; }

        public string SerialNo { get; set; }

        public string PlanCode { get; set; }

        public string Jcb { get; set; }

        public int StartMileage { get; set; }

        public int TotalLength { get; set; }

        public int K3Piles { get; set; }

        public int TotalPiles { get; set; }
    }
}
