<?xml version="1.0" encoding="utf-8"?>
<!--
  The request for change preview (ShowRequestForChangePreviewCommand): the fields of the vCHANGE_REQUEST table,
  the reviewers' decisions (Decision) and the decisions' notes (vChangeRequestDecisionNotes) under their labels.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>
  <xsl:template match="/">
    <html>
      <body>
        <xsl:for-each select="*/vCHANGE_REQUEST">
          <table>
            <tr><th>{VCHANGE_REQUEST.TASK}</th><td><xsl:value-of select="TASK"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.STATUS}</th><td><xsl:value-of select="STATUS"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.POLICYNAME}</th><td><xsl:value-of select="POLICYNAME"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.WORKFLOWTYPENAME_LOCAL}</th><td><xsl:value-of select="WORKFLOWTYPENAME_LOCAL"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.DECISIONDUEDATE}</th><td><xsl:value-of select="DECISIONDUEDATE"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.DECISIONCOMPLETIONDATE}</th><td><xsl:value-of select="DECISIONCOMPLETIONDATE"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.WOID}</th><td><xsl:value-of select="WOID"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.REQUEST}</th><td><xsl:value-of select="REQUEST"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.ASSIGNEDTECHNICIAN}</th><td><xsl:value-of select="ASSIGNEDTECHNICIAN"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.TYPE}</th><td><xsl:value-of select="TYPE"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.SUBTYPE}</th><td><xsl:value-of select="SUBTYPE"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.CATEGORY}</th><td><xsl:value-of select="CATEGORY"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.PRIORITY}</th><td><xsl:value-of select="PRIORITY"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.CREATEDATE}</th><td><xsl:value-of select="CREATEDATE"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.TASK_DEPT}</th><td><xsl:value-of select="TASK_DEPT"/></td></tr>
            <tr><th>{VCHANGE_REQUEST.TASK_LOCATION}</th><td><xsl:value-of select="TASK_LOCATION"/></td></tr>
          </table>
        </xsl:for-each>
        <table>
          <tr><th>{APPROVER_NAME}</th><th>{APPROVER_STATUS}</th></tr>
          <xsl:for-each select="*/Decision">
            <tr><td><xsl:value-of select="REVIEWERFULLNAME"/></td><td><xsl:value-of select="DECISIONSTATUSNAME_LOCAL"/></td></tr>
          </xsl:for-each>
        </table>
        <h4>{APPROVER_COMMENTS}</h4>
        <table>
          <tr>
            <th>{VCHANGEREQUESTDECISIONNOTES.DECISIONID}</th>
            <th>{VCHANGEREQUESTDECISIONNOTES.REVIEWERFULLNAME}</th>
            <th>{VCHANGEREQUESTDECISIONNOTES.DECISIONNOTECATEGORYNAME_LOCAL}</th>
            <th>{VCHANGEREQUESTDECISIONNOTES.NOTETEXT}</th>
            <th>{VCHANGEREQUESTDECISIONNOTES.CREATEDATE}</th>
            <th>{VCHANGEREQUESTDECISIONNOTES.CREATEDBY}</th>
            <th>{VCHANGEREQUESTDECISIONNOTES.SORTSEQUENCE}</th>
          </tr>
          <xsl:for-each select="*/vChangeRequestDecisionNotes">
            <tr>
              <td><xsl:value-of select="DECISIONID"/></td>
              <td><xsl:value-of select="REVIEWERFULLNAME"/></td>
              <td><xsl:value-of select="DECISIONNOTECATEGORYNAME_LOCAL"/></td>
              <td><xsl:value-of select="NOTETEXT"/></td>
              <td><xsl:value-of select="CREATEDATE"/></td>
              <td><xsl:value-of select="CREATEDBY"/></td>
              <td><xsl:value-of select="SORTSEQUENCE"/></td>
            </tr>
          </xsl:for-each>
        </table>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
