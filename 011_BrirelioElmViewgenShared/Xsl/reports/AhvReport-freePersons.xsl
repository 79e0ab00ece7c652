<?xml version="1.0" encoding="UTF-8"?>
<!-- Report of the AHV-free persons: the persons of the declaration that have no AHV salary. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:fo="http://www.w3.org/1999/XSL/Format">
  <xsl:import href="page-attributes.xsl"/>
  <xsl:import href="text-attributes.xsl"/>
  <xsl:import href="Common.xsl"/>
  <xsl:output method="xml" encoding="UTF-8"/>

  <xsl:variable name="messages" select="document('AhvReport-freePersons-messages.xml')/messages"/>

  <xsl:template match="/">
    <xsl:variable name="persons" select="//*[local-name() = 'Person'][not(.//*[local-name() = 'AHV-AVS-Salary'])]"/>
    <fo:root>
      <xsl:call-template name="layout-master-set"/>
      <fo:page-sequence master-reference="A4">
        <xsl:call-template name="footer"/>
        <fo:flow flow-name="xsl-region-body" xsl:use-attribute-sets="text">
          <fo:block xsl:use-attribute-sets="title"><xsl:call-template name="text"><xsl:with-param name="key" select="'title'"/></xsl:call-template></fo:block>
          <xsl:call-template name="company"/>
          <fo:table table-layout="fixed" width="100%">
            <fo:table-column column-width="4cm"/>
            <fo:table-column column-width="8cm"/>
            <fo:table-column column-width="5cm"/>
            <fo:table-header>
              <fo:table-row>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'insurance-number'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'name'"/></xsl:call-template>
                <xsl:call-template name="header-cell"><xsl:with-param name="key" select="'date-of-birth'"/></xsl:call-template>
              </fo:table-row>
            </fo:table-header>
            <fo:table-body>
              <xsl:for-each select="$persons">
                <fo:table-row>
                  <fo:table-cell xsl:use-attribute-sets="cell"><fo:block><xsl:call-template name="insurance-number"/></fo:block></fo:table-cell>
                  <fo:table-cell xsl:use-attribute-sets="cell"><fo:block><xsl:call-template name="person-name"/></fo:block></fo:table-cell>
                  <fo:table-cell xsl:use-attribute-sets="cell"><fo:block>
                    <xsl:call-template name="date"><xsl:with-param name="date" select="*[local-name() = 'Particulars']/*[local-name() = 'DateOfBirth']"/></xsl:call-template>
                  </fo:block></fo:table-cell>
                </fo:table-row>
              </xsl:for-each>
              <fo:table-row>
                <fo:table-cell number-columns-spanned="2" xsl:use-attribute-sets="total-cell"><fo:block><xsl:call-template name="text"><xsl:with-param name="key" select="'number-of-persons'"/></xsl:call-template></fo:block></fo:table-cell>
                <fo:table-cell xsl:use-attribute-sets="total-cell"><fo:block><xsl:value-of select="count($persons)"/></fo:block></fo:table-cell>
              </fo:table-row>
            </fo:table-body>
          </fo:table>
        </fo:flow>
      </fo:page-sequence>
    </fo:root>
  </xsl:template>
</xsl:stylesheet>
